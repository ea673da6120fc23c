/*
 * Declares Vnetwork as a class with no members, so instances carry no data.
 */
namespace velrora.pro.api.Opennebula;

public class Vnetwork { }
