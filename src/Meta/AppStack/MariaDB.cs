/*
 * Single string key constant, "Node", for MariaDB app settings.
 */
namespace velrora.pro.api.Meta.AppStack;

public static class MariaDB
{
    public const string NODE = "Node";
}
