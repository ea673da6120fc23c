/*
 * String key constants for mail settings; MAILBOXCOUT holds "MailboxCount", so code must use that
 * identifier.
 */
namespace velrora.pro.api.Meta.Email;

public static class MailKeys
{
    public const string MAILBOXCOUT = "MailboxCount";
    public const string SEAFILESIZE = "SeafileSize";
    public const string MAILBOXSIZE = "MailboxSize";
    public const string EMAILDOMAIN = "EmailDomain";
}
