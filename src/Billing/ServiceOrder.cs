using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using velrora.pro.api.Interfaces;

namespace velrora.pro.api.Billing;

public class ServiceOrder: ISystemDI
{
    public virtual string ID { get; set; } = string.Empty;
    [Required(ErrorMessage = "Required field")]
    public ServiceType Type { get; set; }
    [DisplayName("Order number")]
    public int Number { get; set; }
    public DateTime Created { get; set; }
    [Required]
    public OrderState State { get; set; }
    [Required]
    public ManageMode ManagedBy { get; set; }
    public CheckoutMode Checkout { get; set; }
    public Tariff NewTariff { get; set; } = new Tariff();
    [Required]
    public int NewPeriod { get; set; }
    public Tariff CurrentTariff { get; set; } = new Tariff();
    [Required]
    public int CurrentPeriod { get; set; }
    public DateTime ActiveFrom { get; set; }
    public DateTime? ActiveTo { get; set; }
    public DateTime? RemovalDate { get; set; }
    public string OwnerName { get; set; } = string.Empty;
    public List<OrderDetail> Details { get; set; } = new();
    public List<OrderDetail> ExecDetails { get; set; } = new();

    public decimal GetChangeAmount()
    {
        if (this.NewPeriod == 0)
        {
            var date = ActiveTo.Value;
            var amount = this.NewTariff.GetAddonCost(DateTime.Today, date) - this.CurrentTariff.GetAddonCost(DateTime.Today, date);
            return amount;
        }
        else
        {
            return this.NewTariff.GetCost(this.NewPeriod);
        }
    }

    public List<InvoiceItem> GetChangeItems(string lang)
    {
        var locasizer = this.GetService<ISysLocalizer>();
        List<InvoiceItem> invoiceItems = new();
        if (this.State == OrderState.ACTIVE)
        {
            invoiceItems.Add(new InvoiceItem()
            {
                Name = $"{this.Type} #{this.Number} {this.CurrentPeriod} {locasizer.GetOrCreate(lang, "mon").GetAwaiter().GetResult()}",
                Unit = locasizer.GetOrCreate(lang, "pcs").GetAwaiter().GetResult(),
                Count = 1,
                Amount = this.NewTariff.GetCost(this.CurrentPeriod)
            });
        }
        else
        {
            invoiceItems.Add(new InvoiceItem()
            {
                Name = $"{this.Type} #{this.Number} {this.NewPeriod} {locasizer.GetOrCreate(lang, "mon").GetAwaiter().GetResult()}",
                Unit = locasizer.GetOrCreate(lang, "pcs").GetAwaiter().GetResult(),
                Count = 1,
                Amount = this.NewTariff.GetCost(this.NewPeriod)
            });
        }

        return invoiceItems;
    }
}
