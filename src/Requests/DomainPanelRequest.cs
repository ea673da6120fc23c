/*
 * Names a domain and a panel by id and URL, with a Connect flag that defaults to true and an
 * optional Action.
 */
namespace velrora.pro.api.Requests
{
    public class DomainPanelRequest
    {
        public string Domain { get; set; } = string.Empty;
        public string PanelId { get; set; } = string.Empty;

        public string PanelUrl { get; set; } = string.Empty;

        public bool Connect { get; set; } = true;
        public string? Action { get; set; }
    }
}
