/*
 * String key constants for Kubernetes app settings; each value is its constant name in mixed case.
 */
namespace velrora.pro.api.Meta.AppStack;

public static class Kube
{
    public const string APPTYPE = "AppType";
    public const string APPKIND = "AppKind";
    public const string QUOTA = "Quota";
    public const string VOLUMES = "Volumes";
    public const string VARIABLES = "Variables";
    public const string NFSCLIENT = "NfsClient";
}
