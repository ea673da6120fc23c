namespace velrora.pro.api.Response
{
    public class DomainPanelResponse
    {
        public bool Success { get; set; }
        public string PanelId { get; set; }
        public string PanelUrl { get; set; }
    }

    public class DomainValidationResponse
    {
        public string Domain { get; set; }
        public string Key { get; set; }
        public bool CheckDNS { get; set; }
        public string PanelId { get; set; }
        public string PanelUrl { get; set; }
    }

    public class GuacConnection
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Domain { get; set; }
        public string Username { get; set; }
        public int Port { get; set; }
        public string Type { get; set; }
    }
}
