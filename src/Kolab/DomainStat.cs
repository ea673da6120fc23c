/*
 * Snapshot of one domain's limits and usage for users, quota and Seafile, plus greylisting, DKIM
 * and MX flags.
 */
namespace velrora.pro.api.Kolab
{
	public class DomainStat
	{
		public string DomainName { get; set; }
		public int UsersMax { get; set; }
		public int UsersUsed { get; set; }
		public int QuotaMax { get; set; }
		public int QuotaUsed { get; set; }
		public bool GreylistOn { get; set; }
		public bool DkimOn { get; set; }
		public int SeafileMax { get; set; }
		public int SeafileUsed { get; set; }
		public bool MXValid { get; set; }
	}
}
