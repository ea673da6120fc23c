namespace velrora.pro.api.Billing;

public class AuthLog
{
    public virtual string ID { get; set; } = string.Empty;
    public string UserIdentity { get; set; }
    public DateTime Date { get; set; }
    public AuthEvent Event { get; set; }
    public string RemoteIP { get; set; }
    public string AcceptLanguage { get; set; }
    public string UserAgent { get; set; }
}
