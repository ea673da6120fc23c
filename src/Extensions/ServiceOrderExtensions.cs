/*
 * Maps a ServiceOrder onto an ApplicationRequest by copying each detail's Name and Value into a
 * new OrderDetail, keeping the details' order.
 */
using velrora.pro.api.Billing;
using velrora.pro.api.K8s;
using System.Linq;

namespace velrora.pro.api.Extensions
{
    public static class ServiceOrderExtensions
    {
        public static ApplicationRequest ToApplicationRequest(this ServiceOrder order)
        {
            
            return new ApplicationRequest
            {
                Items = order.Details.Select(d => new OrderDetail() { Name = d.Name, Value = d.Value }).ToList(),
            };
        }
    }
}
