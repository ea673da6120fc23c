/*
 * Pairs an order ID string with an integer period.
 */
namespace velrora.pro.api.Requests {
    public class InvoiceItem {
        /// <summary>
        /// Starts empty rather than null.
        /// </summary>
        public string OrderID { get; set; } = string.Empty;
        public int Period { get; set; }
    }
}
