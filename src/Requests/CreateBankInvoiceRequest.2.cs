using System.ComponentModel.DataAnnotations;

namespace velrora.pro.api.Requests
{
    public class CreateBankInvoiceRequest
    {
        public string? InvoiceId { get; set; }

        [Required(ErrorMessage = "Required field")]
        [Display(Name = "Distributor")]
        public string SystemContragent { get; set; }

        [Required(ErrorMessage = "Required field")]
        [Display(Name = "Customer")]
        public string PayerContragent { get; set; }

    }
}
