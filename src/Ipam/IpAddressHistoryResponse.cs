/*
 * Full history of one address: its current record, which may be null, plus its leases and audit
 * events, both lists starting empty rather than null.
 */
namespace velrora.pro.api.Ipam
{
    public class IpAddressHistoryResponse
    {
        public IpAddressDto? Address { get; set; }

        public List<IpLeaseHistoryDto> Leases { get; set; } = new List<IpLeaseHistoryDto>();

        public List<IpAuditEventDto> Events { get; set; } = new List<IpAuditEventDto>();
    }
}
