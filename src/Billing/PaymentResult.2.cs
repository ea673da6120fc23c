namespace velrora.pro.api.Billing;

public class PaymentResult
{
    public string? Method { get; set; }
    public decimal Amount { get; set; }
    public bool Success { get; set; }
    public string? JsonResponse { get; set; }
}
