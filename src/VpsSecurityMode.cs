/*
 * Declares VpsSecurityMode with NONE, PASSWORD and SSHKEY valued zero, one and two.
 */
namespace velrora.pro.api
{
    public enum VpsSecurityMode
    {
        NONE,
        PASSWORD,
        SSHKEY
    }
}
