/*
 * One share of a transaction's amount, optionally tied to another transaction by ID.
 */
namespace velrora.pro.api.Billing;

public class AllocationRecord
{
    // Parent (Pooled) transaction ID (if any)
    public string? RelatedTransactionID { get; set; }

    // The amount subtracted from this transaction
    public decimal Amount { get; set; }
}
