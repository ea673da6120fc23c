/*
 * Node record pairing an ID, label, creation time, enabled flag and SSH port with a PortainerNode
 * details object created by default.
 */
namespace velrora.pro.api.App;

public class Node
{
    public virtual string ID { get; set; } = string.Empty;
    public PortainerNode Details { get; set; } = new PortainerNode();
    public string Label { get; set; } = string.Empty;
    public DateTime Created { get; set; }
    public bool Enabled { get; set; }
    public int SshPort { get; set; }
}
