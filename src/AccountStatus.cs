/*
 * Declares AccountStatus without named members, so its default is an unnamed zero.
 */
namespace velrora.pro.api;

public enum AccountStatus { }
