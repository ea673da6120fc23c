namespace velrora.pro.api.Billing;

public class VpsTariffGroup
{
    public string? Label { get; set; }
    public DISKTYPE DiskType { get; set; }
    public CPULEVEL MinCpu { get; set; }
}
