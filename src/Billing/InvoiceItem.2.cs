namespace velrora.pro.api.Billing;

public class InvoiceItem
{
    public string? Name { get; set; }
    public int Count { get; set; }
    public string? Unit { get; set; }
    public decimal Amount { get; set; }
}
