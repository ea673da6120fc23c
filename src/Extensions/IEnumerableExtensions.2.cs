using velrora.pro.api.Billing;
using System;
using System.Collections.Generic;
using System.Linq;

namespace velrora.pro.api.Extensions
{
	public static class IEnumerableExtensions
	{
		public static PagedResult<T> GetPagedResult<T>(this IEnumerable<T> query, int page, int pageSize, long totalCount)
		   where T : class
		{
			PagedResult<T> result = new PagedResult<T>
			{
				CurrentPage = page,
				PageSize = pageSize,
				RowCount = totalCount
			};

			var pageCount = (double)result.RowCount / pageSize;
			result.PageCount = (int)Math.Ceiling(pageCount);

			var source = new List<T>();
			source.AddRange(query);
			result.Results = source;

			return result;
		}

		public static string GetValue(this List<OrderDetail> details, string name)
		{
			var od = details.FirstOrDefault(x => x.Name == name);
			if (od == null)
			{
				return string.Empty;
			}
			return od.Value;
		}

		public static int GetValueAsInt(this List<OrderDetail> details, string name)
		{
			var od = details.FirstOrDefault(x => x.Name == name);
			if (od == null)
			{
				return -1;
			}
			if (int.TryParse(od.Value, out int i))
			{
				return i;
			}
			return -1;
		}

		public static void SetValue(this List<OrderDetail> details, string name, string value)
		{
			foreach (var od in details)
			{
				if (od.Name == name)
				{
					od.Value = value;
				}
			}
		}

		public static long GetValueAsLong(this List<OrderDetail> details, string name)
		{
			var od = details.FirstOrDefault(x => x.Name == name);
			if (od == null)
			{
				return -1;
			}
			if (long.TryParse(od.Value, out long i))
			{
				return i;
			}
			return -1;
		}

		public static int GetValue(this List<TariffAddon> addons, string key)
		{
			var a = addons.FirstOrDefault(x => x.Name == key);
			if (a == null)
			{
				return 0;
			}
			return a.Used;
		}

		public static bool IsLocalNS(this IEnumerable<string> nameservers)
		{
			bool result = true;
			var localNS = new string[] { "ns1.velrora.pro", "ns2.velrora.pro", "ns3.velrora.pro", "ns1.velrora.com.ua", "ns2.velrora.com.ua", "ns3.velrora.com.ua" };
			foreach (var ns in nameservers)
			{
				if (!localNS.Contains(ns))
				{
					result = false;
				}
			}

			return result && nameservers.Any();
		}
	}
}
