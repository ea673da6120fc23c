/*
 * Requests an invoice covering a list of orders, each paired with a period. The list and the order
 * ids default to empty.
 */
using System.Collections.Generic;

using velrora.pro.api.Billing;

namespace velrora.pro.api.Requests
{
    public class InvoiceOrderItem
    {
        public string OrderID { get; set; } = string.Empty;

        public int Period { get; set; }         // 0 = default
    }

    public class CreateInvoiceRequest
    {
        public List<InvoiceOrderItem> Items { get; set; } = new();
    }
}
