/*
 * Connection record holding an ID, label, hostname, port, an Auth object and an IP address.
 */
namespace velrora.pro.api.App;

public class Npm
{
    public virtual string ID { get; set; } = string.Empty;
    public string? Label { get; set; } = string.Empty;
    public string? Hostname { get; set; } = string.Empty;
    public int Port { get; set; } = 0;
    public Auth Auth { get; set; } = new Auth();
    public string IpAddress { get; set; } = string.Empty;
    public string Url { get => $"https://{Hostname}:{Port}"; }
}
