/*
 * Requests a bank invoice for a payer, optionally from a chosen supplier and tied to an existing
 * add-on invoice.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace velrora.pro.api.Requests
{
    public class CreateBankInvoiceRequest
    {
        public string? InvoiceId { get; set; }      // Guid string of existing Addon Invoice — sets Relation server-side

        [Display(Name = "Distributor")]
        public string? SystemContragent { get; set; } // Guid

        /// <summary>
        /// PayerContragent is nullable but starts empty; Required rejects both null and empty
        /// strings, so a payer id must be sent.
        /// </summary>
        [Required(ErrorMessage = "Required field"), Display(Name = "Customer")]
        public string? PayerContragent { get; set; } = string.Empty;     // Guid
    }
}
