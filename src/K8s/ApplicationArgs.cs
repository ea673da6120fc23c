/*
 * Declares ApplicationArgs as a class with no members, so instances carry no data.
 */
namespace velrora.pro.api.K8s;

public class ApplicationArgs { }
