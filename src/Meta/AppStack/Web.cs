/*
 * String key constants for web app ingress, domains, dedicated IPv4 and IPv4 address.
 */
namespace velrora.pro.api.Meta.AppStack;

public static class Web
{
    public const string INGRESSNGINX = "IngressNginx";
    public const string DOMAINS = "Domains";
    public const string DEDICATEDIPV4 = "DedicatedIPv4";
    public const string IPV4ADDRESS = "IPv4Address";
}
