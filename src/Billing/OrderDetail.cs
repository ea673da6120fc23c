/*
 * A name and value pair. The two-argument constructor turns any value into text through string
 * interpolation, so null becomes an empty string and numbers follow the current culture.
 */
namespace velrora.pro.api.Billing;

public class OrderDetail()
{
    public string? Name { get; set; }
    public string? Value { get; set; }

    public OrderDetail(string name, object value) : this()
    {
        Name = name;
        Value = $"{value}";
    }
}
