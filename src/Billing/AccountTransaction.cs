/*
 * Records one balance movement on a user account: the amount, the balance after it, a type, a
 * timestamp and a reference ID. UnallocatedAmount and the Allocations list track how the amount is
 * split across related transactions.
 */
using System;
using System.Collections.Generic;

namespace velrora.pro.api.Billing;

public class AccountTransaction
{
    public virtual string ID { get; set; }
    public virtual string UserAccountID { get; set; } = string.Empty;
    public virtual string ReferenceID { get; set; } = string.Empty;
    public decimal Amount { get; set; }
    public decimal BalanceAfter { get; set; }
    public TransactionType Type { get; set; }
    public DateTime Timestamp { get; set; }
    public decimal UnallocatedAmount { get; set; }
    public List<AllocationRecord> Allocations { get; set; } = [];
    public virtual string? LegacyId { get; set; }
    public virtual string? Description { get; set; }
}
