/*
 * A name and value pair, both defaulting to empty strings.
 */
namespace velrora.pro.api.App;

public class Env
{
    public string Name { get; set; } = string.Empty;
    public string Value { get; set; } = string.Empty;
}
