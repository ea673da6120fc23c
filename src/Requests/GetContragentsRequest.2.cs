using System.Collections.Generic;
using System.Linq;
using velrora.pro.api.Billing;


namespace velrora.pro.api.Requests
{
    public class GetContragentsRequest
    {
        public IEnumerable<SystemContragent> SystemContragents { get; set; } = Enumerable.Empty<SystemContragent>();
        public IEnumerable<Payer> Payers { get ; set ; } = Enumerable.Empty<Payer>();
    }
}
