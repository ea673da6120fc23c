/*
 * Holds a mail user's directory attributes and mail and Seafile quotas. One constructor fills it
 * by parsing a single semicolon-separated output line. Each field may be plain text or base64
 * after a ": " prefix.
 */
using System;

namespace velrora.pro.api.Kolab
{
	public class UserInfoModel
	{
		public string Uid { get; set; }
		public string Mail { get; set; }
		public string DisplayName { get; set; }
		public string SN { get; set; }
		public string GivenName { get; set; }
		public string CN { get; set; }
		public long Quota { get; set; }
		public long Usage { get; set; }

		public long SeafileQuota { get; set; }
		public long SeafileUsage { get; set; }

		public UserInfoModel()
		{
		}

		public UserInfoModel(string output)
		{
			/*
			 output format = uid;displayname;sn;givenname;cn;mail;quota
				displayname --> : base64
				sn --> : base64
				givenname --> : base64
				cn --> : base64
			 */

			var data = output.Split(';');
			// Any other field count leaves every property at its default without error.
			if (data.Length == 7)
			{
				Uid = data[0];
				DisplayName = Parse(data[1]);
				SN = Parse(data[2]);
				GivenName = Parse(data[3]);
				CN = Parse(data[4]);
				Mail = Parse(data[5]);
				// Quota is parsed as an int and widened to long, so empty or non-numeric text
				// throws out of the constructor.
				Quota = Convert.ToInt32(Parse(data[6]));
			}
		}

		string Parse(string value)
		{
			// Plain values only lose leading whitespace, for example " john" gives "john".
			if (!value.StartsWith(": "))
			{
				return value.TrimStart();
			}

			// The two-character ": " prefix is dropped, for example ": am9obg==" becomes
			// "am9obg==", which decodes to "john".
			var val = value.Substring(2, value.Length - 2);
			try
			{
				byte[] b = Convert.FromBase64String(val);
				return System.Text.Encoding.UTF8.GetString(b);
			}
			catch
			{
				// Text that is not valid base64 is returned as it stands after the prefix.
				return val;
			}
		}
	}
}
