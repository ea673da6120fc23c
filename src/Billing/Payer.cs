/*
 * Pairs a payer id with its counterparty details and an optional link to a system contragent.
 */
namespace velrora.pro.api.Billing;

public class Payer
{
    public virtual string ID { get; set; } = string.Empty;
    public string? SystemContragentId { get; set; }
    public Contragent Contragent { get; set; } = new();
}
