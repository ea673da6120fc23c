/*
 * Bundles the supplier and payer contragents that are available for an invoice; both default to
 * empty sequences rather than null.
 */
using System.Collections.Generic;
using System.Linq;

using velrora.pro.api.Billing;

namespace velrora.pro.api.Requests
{
    public class GetContragentsRequest
    {
        public IEnumerable<SystemContragent> SystemContragents { get; set; } = Enumerable.Empty<SystemContragent>();
        public IEnumerable<Payer> Payers { get; set; } = Enumerable.Empty<Payer>();
    }
}
