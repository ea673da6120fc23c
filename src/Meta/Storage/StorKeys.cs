/*
 * Single string key constant for storage size, "StorageSize".
 */
namespace velrora.pro.api.Meta.Storage;

public static class StorKeys
{
    public const string STORAGESIZE = "StorageSize";
}
