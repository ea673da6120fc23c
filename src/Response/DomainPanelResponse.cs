/*
 * Reports whether a panel operation succeeded, with an optional panel identifier and URL.
 */
namespace velrora.pro.api.Response
{
    public class DomainPanelResponse
    {
        public bool Success { get; set; }

        public string? PanelId { get; set; }

        public string? PanelUrl { get; set; }
    }
}
