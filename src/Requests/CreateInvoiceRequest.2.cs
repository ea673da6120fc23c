using System.Collections.Generic;

namespace velrora.pro.api.Requests
{
    public class CreateInvoiceRequest
    {
        public List<InvoiceOrderItem> Items { get; set; } = new List<InvoiceOrderItem>();
    }

    public class InvoiceOrderItem
    {
        public string OrderID { get; set; } = string.Empty;
        public int Period { get; set; }
    }
}
