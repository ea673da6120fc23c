/*
 * Declares IpAddressStatus with one member, Available, which is zero and the default.
 */
namespace velrora.pro.api.Ipam;

public enum IpAddressStatus { Available }
