using System.Text.Json.Serialization;

namespace velrora.pro.api.Billing;

public class Sale
{
    public Tariff Tariff { get; set; } = new Tariff();
    public int Period { get; set; }
    public decimal Cost { get; set; }
    public Payment Payment { get; set; } = new Payment();
}
