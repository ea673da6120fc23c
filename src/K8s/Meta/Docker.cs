/*
 * Container string constants; MetaCollector.FieldNames lists their field names (IMAGE), not their
 * values ("Image").
 */
namespace velrora.pro.api.K8s.Meta
{
    public static class Docker
    {
        public const string IMAGE = "Image";
        public const string CONTAINERAPPLICATIONTYPE = "ContainerApplicationType";
        public const string CONTAINERPORT = "ContainerPort";
    }
}
