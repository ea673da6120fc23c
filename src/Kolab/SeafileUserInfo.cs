/*
 * One Seafile user's email with storage quota and current usage.
 */
namespace velrora.pro.api.Kolab
{
	public class SeafileUserInfo
	{
		public string Email { get; set; }
		public int Quota { get; set; }
		public int Usage { get; set; }
	}
}
