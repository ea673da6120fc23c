/*
 * Builds a zone-file TXT record line from a domain name and SPF value.
 */
namespace velrora.pro.api.Kolab
{
	public class SpfModel
	{
		public bool IsVelrora { get; set; }

		public string DomainName { get; set; }

		public string Value { get; set; }

		public string DnsRecord => $"{DomainName}. 3600 IN TXT \"{Value}\"";
	}
}
