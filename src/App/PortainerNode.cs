/*
 * Node details record: numeric Id, name, internal and public URLs, and a NodeType.
 */
namespace velrora.pro.api.App;

public class PortainerNode
{
    public int Id { get; set; }
    public string Name { get; set; } = string.Empty;
    public string Url { get; set; } = string.Empty;
    public string PublicURL { get; set; } = string.Empty;
    public NodeType Type { get; set; }
}
