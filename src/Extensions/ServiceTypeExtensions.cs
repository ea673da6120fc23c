/*
 * Lists the execution detail field names for a billing service type; only VPS yields names, and
 * every other type gets an empty list.
 */
using velrora.pro.api.Billing;
using System;
using System.Collections.Generic;

namespace velrora.pro.api.Extensions
{
	public static class ServiceTypeExtensions
	{
		public static IEnumerable<string> ExecDetailNames(this ServiceType serviceType)
		{
			List<string> result = new List<string>();
			if (serviceType == ServiceType.VPS)
			{
				// Splitting on single spaces gives eleven names in this fixed order.
				result.AddRange("vmid adminpwd ipv4_address ipv4_mask ipv4_gw dns ipv6_address ipv6_mask ipv6_gw ipv4_alias ipv6_alias".Split(' '));
			}

			return result;
		}
	}
}
