using System;

namespace velrora.pro.api.Requests
{
    public class DomainPanelRequest
    {
        public string Domain { get; set; } = string.Empty;
        public string Action { get; set; }
        public string PanelId { get; set; } = string.Empty;
        public string PanelUrl { get; set; } = string.Empty;
        public bool Connect { get; set; } = true;
    }
}
