/*
 * Links a numeric user Id and a StackId with an Auth object.
 */
namespace velrora.pro.api.App;

public class PortainerUser
{
    public int Id { get; set; }
    public int StackId { get; set; }

    public Auth Auth { get; set; } = new Auth();
}
