/*
 * Pairs a user identity string, empty by default, with an account role.
 */
using velrora.pro.api.App;

namespace velrora.pro.api.Billing;

public class AccountLevel
{
    public string UserIdentity { get; set; } = string.Empty;
    public AccountRole Role { get; set; }
}
