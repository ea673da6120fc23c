/*
 * Request and result shapes for the allocation driver. IpamDriverAllocateRequest asks for Count
 * addresses, one by default, with an optional domain and an actor for the audit trail.
 * IpamDriverUserIpRequest attaches a user or domain to one address and can lock it.
 * IpamDriverResult returns the addresses with the subnet's netmask and gateway, or an error.
 */
namespace velrora.pro.api.Ipam
{
    public class IpamDriverAllocateRequest
    {
        public string Ip { get; set; } = string.Empty;

        public int Count { get; set; } = 1;

        public string? Domain { get; set; }

        /// <summary>Хто робить виділення (для Audit entry)</summary>
        public string? Actor { get; set; }
    }

    public class IpamDriverUserIpRequest
    {
        public string Ip { get; set; } = string.Empty;

        public string? User { get; set; }

        /// <summary>Записати / оновити тільки домен (форвард запису в зоні)</summary>
        public string? Domain { get; set; }

        /// <summary>Блокувати адресу після операції</summary>
        public bool Locked { get; set; } = false;
    }

    public class IpamDriverResult
    {
        public bool Success { get; set; }

        /// <summary>Повернені IP-адреси (1 для /register_ip, N для /allocate_free)</summary>
        public List<string> Ips { get; set; } = [];

        /// <summary>Перша IP (зручно для single-запитів)</summary>
        public string? Ip { get; set; }

        /// <summary>"/24"</summary>
        public string? SubnetCidr { get; set; }

        /// <summary>"255.255.255.0"</summary>
        public string? Netmask { get; set; }

        /// <summary>"100.64.24.1"</summary>
        public string? Gateway { get; set; }

        public string? Error { get; set; }
    }
}
