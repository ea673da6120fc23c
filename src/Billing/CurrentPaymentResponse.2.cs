namespace velrora.pro.api.Billing;

public class CheckoutResponse
{
    public decimal Balance { get; set; }
    public IEnumerable<ServiceOrder> CheckoutOrders { get; set; } = Enumerable.Empty<ServiceOrder>();
    public IEnumerable<ServiceOrder> PaymentOrders { get; set; } = Enumerable.Empty<ServiceOrder>();
}

public class CurrentPaymentResponse : CheckoutResponse
{
    public bool HasNew { get; set; }
    public Payment Payment { get; set; } = new Payment();

    public IEnumerable<SystemContragent> SystemContragents { get; set; } = Enumerable.Empty<SystemContragent>();
    public SystemContragent? SystemContragent { get; set; }
    
    public Contragent? Payer { get; set; } = null;
    public IEnumerable<Payer> Payers { get; set; } = Enumerable.Empty<Payer>();
}
