/*
 * Declares two OS classes: UNIX is zero and so the default, WINDOWS one.
 */
namespace velrora.pro.api;

public enum OSClass { UNIX, WINDOWS }
