namespace velrora.pro.api.Billing;

public class OrderDetail
{
    public string? Name { get; set; }
    public string? Value { get; set; }
    public OrderDetail() { }
    public OrderDetail(string name, object? value)
    {
        this.Name = name;
        this.Value = $"{value}";
    }
}
