/*
 * Describes a domain's greylisting settings: one domain-wide switch plus a per-user enabled flag
 * with each user's email.
 */
using System.Collections.Generic;

namespace velrora.pro.api.Kolab
{
	public class GreylistModel
	{
		public string DomainName { get; set; }

		public bool GlobalEnable { get; set; }

		public IEnumerable<GreylistItemModel> Users { get; set; }
	}

	public class GreylistItemModel
	{
		public string User { get; set; }
		public bool Enabled { get; set; }
		public string Email { get; set; }
	}
}
