/*
 * One constant, NODE, whose field name MetaCollector.FieldNames includes.
 */
namespace velrora.pro.api.K8s.Meta
{
    public static class MariaDB
    {
        public const string NODE = "Node";
    }
}
