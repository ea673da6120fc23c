using System;
using System.Collections.Generic;

namespace velrora.pro.api.Extensions
{
	public static class RoleExtensions
	{
		public static bool HasRole(this int value, SystemRole role)
		{
			var a = value.ToString().PadLeft(8, '0');
			var b = ((int)role).ToString().PadLeft(8, '0').IndexOf('1');
			return a.Substring(b, 1) == "1";
		}

		public static bool NotHaveRole(this int value, SystemRole role)
		{
			var a = value.ToString().PadLeft(8, '0');
			var b = ((int)role).ToString().PadLeft(8, '0').IndexOf('1');
			return a.Substring(b, 1) == "0";
		}

		public static bool HasAllRoles(this int value, params SystemRole[] roles)
		{
			var notOk = 0;
			foreach (var role in roles)
			{
				if (!value.HasRole(role))
				{
					notOk++;
				}
			}
			return notOk == 0;
		}

		public static bool HasAnyRole(this int value, params SystemRole[] roles)
		{
			var ok = 0;
			foreach (var role in roles)
			{
				if (value.HasRole(role))
				{
					ok++;
				}
			}
			return ok > 0;
		}

		public static int AddRole(this SystemRole value, SystemRole newrole)
		{
			if (!((int)value).HasRole(newrole))
			{
				return (int)value + (int)newrole;
			}

			return (int)value;
		}

		public static int RemoveRole(this SystemRole value, SystemRole role)
		{
			if (((int)value).HasRole(role))
			{
				return (int)value - (int)role;
			}
			return (int)value;
		}

		public static int GetSystemRole(this SystemRole[] roles)
		{
			var roleint = 0;
			foreach (var role in roles)
			{
				roleint += (int)role;
			}

			return roleint;
		}

		public static string GetSystemRolesString(this SystemRole[] roles)
		{
			string result = "";
			foreach (var role in roles)
			{
				result += role.ToString().ToUpper() + ",";
			}
			return result.Substring(0, result.Length - 1);
		}

		public static SystemRole[] GetSystemRoles(this int value)
		{
			var list = new List<SystemRole>();
			var a = value.ToString().PadLeft(8, '0');
			for (var i = a.Length - 1; i >= 0; i--)
			{
				var c = Convert.ToInt32(a.Substring(i, 1).PadRight(8 - i, '0'));
				if (c != 0)
				{
					list.Add((SystemRole)c);
				}
			}
			return list.ToArray();
		}
	}
}
