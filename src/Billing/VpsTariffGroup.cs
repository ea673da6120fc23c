namespace velrora.pro.api.Billing;

/// <summary>
/// Группа тарифов VPS для отображения в клиентском интерфейсе
/// </summary>
public class VpsTariffGroup
{
    /// <summary>Метка</summary>
    public string? Label { get; set; }

    /// <summary>Тип диска</summary>
    public DISKTYPE DiskType { get; set; }

    /// <summary>Минимальное количество CPU</summary>
    public CPULEVEL MinCpu { get; set; }
}
