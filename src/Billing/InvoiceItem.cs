/*
 * One invoice line. Count is a decimal, so fractional quantities are allowed.
 */
namespace velrora.pro.api.Billing;

public class InvoiceItem
{
    public string? Name { get; set; }
    public decimal Count { get; set; }
    public string? Unit { get; set; }
    public decimal Amount { get; set; }
}
