/*
 * Declares DomainState without named members, so its default is an unnamed zero.
 */
namespace velrora.pro.api.Dns;

public enum DomainState { }
