/*
 * String key constants for VPS settings: hardware and OS keys, then network details and security
 * keys. Values need not match identifiers: OS holds "OperationSystem", and the SECURUTY_
 * identifiers hold "SecurityMode" and "SecurityKey".
 */
namespace velrora.pro.api.Meta.Vps;
public static class VpsKeys
{
    public const string OS = "OperationSystem";
    public const string CORES = "Cores";
    public const string RAM = "RAM";
    public const string DISK = "Disk";
    public const string DISKTYPE = "DiskType";
    public const string BANDWIDTH = "Bandwidth";
    public const string IPV4 = "IPv4";
    public const string IPV6 = "IPv6";
    public const string GPU = "GPU";
    public const string WINDOWS = "Windows";

    // network details
    public const string IPV4_ADDR = "IPv4_Address";
    public const string IPV4_MASK = "IPv4_Mask";
    public const string IPV4_GW = "IPv4_Gateway";
    public const string IPV4_ALIASES = "IPv4_Aliases";

    /// <summary>
    /// IPv6 keys mirror the IPv4 group, with an IPv6_ prefix in place of IPv4_.
    /// </summary>
    public const string IPV6_ADDR = "IPv6_Address";
    public const string IPV6_MASK = "IPv6_Mask";
    public const string IPV6_GW = "IPv6_Gateway";
    public const string IPV6_ALIASES = "IPv6_Aliases";
    public const string DNS_SERVERS = "DNS_Servers";

    public const string SECURUTY_MODE = "SecurityMode";
    public const string SECURUTY_KEY = "SecurityKey";
}
