namespace velrora.pro.api.Billing;

public class SystemContragent
{
    public virtual string ID { get; set; } = string.Empty;
    public Contragent Info { get; set; } = new Contragent();
    public bool Enabled { get; set; }
    public string Currency { get; set; } = string.Empty;
}
