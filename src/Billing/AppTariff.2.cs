namespace velrora.pro.api.Billing;

public class AppTariff
{
    public virtual string ID { get; set; } = string.Empty; // UUID
    public string AppType { get; set; } = string.Empty; // greenplum, express
    public string QuotaName { get; set; } = string.Empty; // developer-test
    public string Location { get; set; } = string.Empty; // Регион: KV-01, FE-01
    public string KeyName { get; set; } = string.Empty; // Call, Min. Staff
    public string KeyValue { get; set; } = string.Empty; // 1, 1
    public string Title { get; set; } = string.Empty; // Multi-AZ (3+ Nodes) - 3 Nodes
    public string Description { get; set; } = string.Empty; // 3 Nodes - Suitable for most enterprise production workloads requiring high availability
    public decimal Cost { get; set; } = 0; // 0
    public int Priority { get; set; } // 0
}
