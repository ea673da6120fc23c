/*
 * Declares Host as a class with no members, so its instances carry no data.
 */
namespace velrora.pro.api.Opennebula;

public class Host { }
