/*
 * Re-prices an existing add-on invoice with new order details, optionally paying it from account
 * balance, and returns the invoice with flags describing the balance outcome.
 */
using System;
using System.Collections.Generic;

using velrora.pro.api.Billing;

namespace velrora.pro.api.Requests
{
    public class AddonUpgradeInvoiceRequest
    {
        public string InvoiceId { get; set; }               // existing addon invoice Guid
        /// <summary>
        /// Starts as an empty list, so an omitted list deserializes as no details rather than null.
        /// </summary>
        public List<OrderDetail> Details { get; set; } = new();
        public bool UseBalance { get; set; }
    }

    public class AddonUpgradePaymentResponse
    {
        /// <summary>
        /// Has no initializer, so Invoice is null unless the response sets it.
        /// </summary>
        public Invoice Invoice { get; set; }
        public bool PaidFromBalance { get; set; }           // true when balance was sufficient and auto-charged
        public bool InsufficientBalance { get; set; }       // true when UseBalance=true but balance < BalanceAmount
        public decimal UserBalance { get; set; }            // current balance, included for client UI display
    }
}
