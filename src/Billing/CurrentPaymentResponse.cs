/*
 * Extends the checkout result with the payment being built, plus two choices: the list of
 * suppliers with the chosen one, and the list of payers with the chosen one. Payer holds a
 * Contragent, not a Payer from the Payers list.
 */
namespace velrora.pro.api.Billing;

public class CurrentPaymentResponse : CheckoutResponse
{
    public bool HasNew { get; set; }
    public Payment Payment { get; set; } = new();

    public IEnumerable<SystemContragent> SystemContragents { get; set; } = Enumerable.Empty<SystemContragent>();
    public SystemContragent? SystemContragent { get; set; }

    public IEnumerable<Payer> Payers { get; set; } = Enumerable.Empty<Payer>();
    public Contragent? Payer { get; set; }
}
