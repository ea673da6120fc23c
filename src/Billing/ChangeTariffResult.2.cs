namespace velrora.pro.api.Billing;

public class ChangeTariffResult
{
    public string PreviousTariff { get; set; } = string.Empty;
    public string PreviousTariffName { get; set; } = string.Empty;
    public DateTime PreviousStartDate { get; set; }
    public DateTime PreviousEndDate { get; set; }
    public decimal PreviousMonthCost { get; set; }

    public string NextTariff { get; set; } = string.Empty;
    public string NextTariffName { get; set; } = string.Empty;
    public DateTime NextStartDate { get; set; }
    public DateTime NextEndDate { get; set; }
    public decimal NextMonthCost { get; set; }
}
