namespace velrora.pro.api.Billing;

public class Payer
{
    public virtual string ID { get; set; } = string.Empty;
    public Contragent Contragent { get; set; } = new Contragent();
}
