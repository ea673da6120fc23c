/*
 * Returns a balance with two order sequences. Both start empty, so an unset list enumerates as
 * nothing instead of being null.
 */
namespace velrora.pro.api.Billing;

public class CheckoutResponse
{
    public decimal Balance { get; set; }
    public IEnumerable<ServiceOrder> CheckoutOrders { get; set; } = Enumerable.Empty<ServiceOrder>();
    public IEnumerable<ServiceOrder> PaymentOrders { get; set; } = Enumerable.Empty<ServiceOrder>();
}
