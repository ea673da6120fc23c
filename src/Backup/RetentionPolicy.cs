/*
 * Counts of days, ISO weeks and months whose newest backup is kept.
 */
namespace velrora.pro.api.Backup;

public class RetentionPolicy
{
    public int KeepDaily { get; set; }
    public int KeepWeekly { get; set; }
    public int KeepMonthly { get; set; }
}
