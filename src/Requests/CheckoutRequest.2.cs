using System;

namespace velrora.pro.api.Requests
{
    public class CheckoutRequest
    {
        public string[] OrderIds { get; set; } = Array.Empty<string>();
    }
}
