/*
 * Holds fixed string names for server attributes: Windows, cores, RAM, disk and disk type,
 * bandwidth, IPv4, IPv6 and GPU.
 */
using System;

namespace velrora.pro.api.Meta.Vps
{
    public static class Vps
    {
        /// <summary>
        /// Being const, each value is copied into calling code when it compiles.
        /// </summary>
        public const String WINDOWS = "Windows";
        public const String CORES = "Cores";
        public const String RAM = "RAM";
        public const String DISK = "Disk";
        public const String DISKTYPE = "DiskType";
        public const String BANDWIDTH = "Bandwidth";
        public const String IPV4 = "IPv4";
        public const String IPV6 = "IPv6";
        public const String GPU = "GPU";

    }
}
