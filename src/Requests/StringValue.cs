/*
 * Wraps one string in a virtual Value property that starts empty, never null.
 */
namespace velrora.pro.api.Requests;

public class StringValue
{
    public virtual string Value { get; set; } = string.Empty;
}
