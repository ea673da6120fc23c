/*
 * Holds a domain's validation result: its key, a DNS-check flag, and an optional linked panel
 * identifier and URL.
 */
namespace velrora.pro.api.Response
{
    public class DomainValidationResponse
    {
        public string? Domain { get; set; }

        public string? Key { get; set; }
        public bool CheckDNS { get; set; }

        public string? PanelId { get; set; }

        public string? PanelUrl { get; set; }
    }
}
