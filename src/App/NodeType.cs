/*
 * Lists node kinds numbered from 1, so a default zero matches no member.
 */
namespace velrora.pro.api.App;

public enum NodeType
{
    Local = 1,
    Agent = 2,
    Azure = 3,
    EdgeAgent = 4,
    Kubernetes = 5
}
