/*
 * Declares IpConsumerType without named members, so its default is an unnamed zero.
 */
namespace velrora.pro.api.Ipam;

public enum IpConsumerType { }
