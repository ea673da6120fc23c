/*
 * Single string key constant for a domain's name, "DomainName".
 */
namespace velrora.pro.api.Meta.Domain;

public static class DomainKeys
{
    public const string DOMAINNAME = "DomainName";
}
