/*
 * String key constants for a PHP-FPM app's PHP version and domain name.
 */
namespace velrora.pro.api.Meta.AppStack;

public static class Phpfpm
{
    public const string PHPVERSION = "PhpVersion";
    public const string DOMAINNAME = "DomainName";
}
