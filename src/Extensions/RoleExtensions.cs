/*
 * Treats a role set as an integer whose decimal digits act as flags: each role value is expected
 * to be a 1 followed by zeros, so the set 101 holds roles 1 and 100. The checks read the digit at
 * the role's position in 8-digit zero-padded text. AddRole and RemoveRole use plain addition and
 * subtraction, guarded by HasRole so a digit never goes past 1. GetSystemRoles splits a set back
 * into role values, and HasTGMode runs the same digit test at width 3.
 */
namespace velrora.pro.api.Extensions
{
    /// <summary>
    /// Extension helpers for bitmask-based role / channel handling.
    ///
    /// This code treats an integer value as a sequence of flags (one digit per
    /// flag/role). The helpers materialize flags into lists and perform simple
    /// flag checks.
    /// </summary>
    public static class RoleExtensions
    {
        /// <summary>
        /// Checks whether the current bitmask contains the specified role.
        /// </summary>
        /// <param name="value">The integer bitmask (e.g. combination of roles).</param>
        /// <param name="role">The role to test for (enum value).</param>
        /// <returns>True if the role flag is present; otherwise false.</returns>
        public static bool HasRole(this int value, SystemRole role)
        {
            // The position of the role's only '1' in its padded text picks which digit of the set
            // to read. For value 101 and role 100 the texts are "00000101" and "00000100", the
            // index is 5 and the digit there is '1', so the result is true. A role whose text has
            // no '1' makes IndexOf return -1, and Substring then throws
            // ArgumentOutOfRangeException.
            string digits = value.ToString().PadLeft(8, '0');
            int powerOfRole = ((int)role).ToString().PadLeft(8, '0').IndexOf('1');
            return digits.Substring(powerOfRole, 1) == "1";
        }
        
        /// <summary>
        /// Checks whether the current bitmask does NOT contain the specified role.
        /// </summary>
        /// <param name="value">The integer bitmask (e.g. combination of roles).</param>
        /// <param name="role">The role to test for (enum value).</param>
        /// <returns>True if the role flag is absent; otherwise false.</returns>
        public static bool NotHaveRole(this int value, SystemRole role)
        {
            // Uses the same digit lookup as HasRole but tests for '0', so a digit other than '0'
            // or '1' makes both HasRole and NotHaveRole return false.
            string digits = value.ToString().PadLeft(8, '0');
            int powerOfRole = ((int)role).ToString().PadLeft(8, '0').IndexOf('1');
            return digits.Substring(powerOfRole, 1) == "0";
        }

        /// <summary>
        /// Checks that all supplied roles are present in the bitmask.
        /// </summary>
        /// <param name="value">The integer bitmask.</param>
        /// <param name="roles">Array of roles to check.</param>
        /// <returns>True only if every supplied role is present.</returns>
        public static bool HasAllRoles(this int value, params SystemRole[] roles)
        {
            // n counts the roles missing from value, so an empty roles array leaves n at 0 and the
            // result is true.
            int n = 0;

            foreach (var role in roles)
            {
                if (!value.HasRole(role))
                {
                    ++n;
                }
            }

            return n == 0;
        }

        /// <summary>
        /// Checks whether the bitmask contains any of the supplied roles.
        /// </summary>
        /// <param name="value">The integer bitmask.</param>
        /// <param name="roles">Array of roles to probe.</param>
        /// <returns>True if at least one of the supplied roles is present.</returns>
        public static bool HasAnyRole(this int value, params SystemRole[] roles)
        {
            // n counts the roles found, so an empty roles array gives false.
            int n = 0;

            foreach (var role in roles)
            {
                if (value.HasRole(role))
                {
                    ++n;
                }
            }

            return n > 0;
        }

        /// <summary>
        /// Adds a role flag to the current bitmask (if not already present).
        /// </summary>
        /// <param name="value">The current bitmask value.</param>
        /// <param name="newrole">The role flag to add.</param>
        /// <returns>New bitmask value with the role included.</returns>
        /// <remarks>
        /// This implementation uses integer addition relying on single-flag role values.
        /// </remarks>
        public static int AddRole(this SystemRole value, SystemRole newrole)
        {
            // The guard keeps each digit at 0 or 1. Adding 100 to 101 without it would give 201,
            // whose digit no longer reads as a set flag. Adding 100 to role 1 gives 101.
            if (!((int)value).HasRole(newrole))
            {
                return (int)value + (int)newrole;
            }

            return (int)value;
        }

        /// <summary>
        /// Removes a role flag from the current bitmask if it is present.
        /// </summary>
        /// <param name="value">The current bitmask value.</param>
        /// <param name="role">The role flag to remove.</param>
        /// <returns>New bitmask value with the role removed.</returns>
        public static int RemoveRole(this SystemRole value, SystemRole role)
        {
            // Subtracting only when the digit is '1' leaves the other digits intact: 101 minus 100
            // gives 1, while removing 10 from 101 returns 101 unchanged.
            if (((int)value).HasRole(role))
            {
                return (int)value - (int)role;
            }

            return (int)value;
        }

        /// <summary>
        /// Combines multiple role values into a single integer bitmask by summation
        /// (assuming single-flag values).
        /// </summary>
        /// <param name="roles">Array of roles to combine.</param>
        /// <returns>Integer representing combined roles.</returns>
        public static int GetSystemRole(this SystemRole[] roles)
        {
            int n = 0;

            foreach (SystemRole role in roles)
            {
                // Duplicates are not filtered, so listing role 1 twice sums to 2, which reads as
                // no set flag rather than role 1.
                n += (int)role;
            }

            return n;
        }

        /// <summary>
        /// Returns a human-readable comma-separated string of role names for the
        /// supplied array.
        /// </summary>
        /// <param name="roles">Role array.</param>
        /// <returns>Comma-separated role names (uppercased names as defined by ToString).</returns>
        public static string GetSystemRolesString(this SystemRole[] roles)
        {
            string ret = "";

            foreach (SystemRole role in roles)
            {
                ret += $"{role.ToString().ToUpper()},";
            }

            // Cuts the trailing comma. An empty array leaves ret empty and this range throws
            // ArgumentOutOfRangeException, so callers must pass at least one role.
            return ret[..^1];
        }

        /// <summary>
        /// Extracts individual role flags from a bitmask integer and returns them
        /// as an array of <see cref="SystemRole"/> values.
        /// </summary>
        /// <param name="value">Bitmask integer (roles encoded as digits).</param>
        /// <returns>Array of role members corresponding to set flags.</returns>
        /// <remarks>
        /// This function converts the integer to a fixed-width digit string and
        /// inspects each digit (from least-significant to most-significant), creating
        /// the corresponding enum value for each non-zero digit.
        /// </remarks>
        public static SystemRole[] GetSystemRoles(this int value)
        {
            List<SystemRole> roles = new();

            string digits = value.ToString().PadLeft(8, '0');

            for (int i = digits.Length - 1; i >= 0; i--)
            {
                // Walks from the last digit to the first. The digit at index i is padded on the
                // right to length 8 - i, which turns it back into its place value. For value 101,
                // index 7 gives "1" = 1, index 6 gives "00" = 0 and index 5 gives "100" = 100, so
                // the result is [1, 100], smallest role first.
                int role = Convert.ToInt32(digits.Substring(i, 1).PadRight(8 - i, '0'));
                if (role != 0)
                {
                    // The cast does not check that the number is a defined SystemRole member.
                    roles.Add((SystemRole)role);
                }
            }

            return roles.ToArray();
        }

        /// <summary>
        /// Checks whether the provided mode flag set includes a TG mode flag.
        /// </summary>
        /// <param name="value">Bitmask integer.</param>
        /// <param name="mode">TGMODE flag to test.</param>
        /// <returns>True if the TG mode flag is present.</returns>
        public static bool HasTGMode(this int value, TGMODE mode)
        {
            // Same digit test as HasRole on 3-digit padded text, so only mode values up to 100
            // fit. For value 11 and mode 10 the texts are "011" and "010", the index is 1 and the
            // digit is '1', so the result is true.
            string digits = value.ToString().PadLeft(3, '0');
            int powerOfMode = ((int)mode).ToString().PadLeft(3, '0').IndexOf('1');
            return digits.Substring(powerOfMode, 1) == "1";
        }
    }
}
