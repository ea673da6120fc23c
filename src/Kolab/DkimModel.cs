/*
 * Holds a domain's DKIM state: whether it is enabled, the selector and value, and the DNS check
 * result.
 */
namespace velrora.pro.api.Kolab
{
	public class DkimModel
	{
		public bool Enabled { get; set; }
		public string Selector { get; set; }
		public string Value { get; set; }
		public string DnsValid { get; set; }

		public bool IsVelrora { get; set; }

		public string DomainName { get; set; }
	}
}
