/*
 * String key constants for a Docker app's image, container application type and port.
 */
namespace velrora.pro.api.Meta.AppStack;
public static class Docker
{
    public const string IMAGE = "Image";
    public const string CONTAINERAPPLICATIONTYPE = "ContainerApplicationType";
    public const string CONTAINERPORT = "ContainerPort";
}
