/*
 * Declares DomainContact as a class with no members, so instances carry no data.
 */
namespace velrora.pro.api.Dns;

public class DomainContact { }
