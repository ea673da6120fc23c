/*
 * Two string constants whose field names MetaCollector.FieldNames includes.
 */
namespace velrora.pro.api.K8s.Meta
{
    public static class Phpfpm
    {
        public const string PHPVERSION = "PhpVersion";
        public const string DOMAINNAME = "DomainName";
    }
}
