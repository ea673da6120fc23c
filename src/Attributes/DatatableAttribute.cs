/*
 * Attribute allowed once per class, carrying a collection name given at construction.
 */
namespace velrora.pro.api.Attributes;

[AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
public class DatatableAttribute(string collectionName) : Attribute
{
    public string CollectionName { get; set; } = collectionName;
}
