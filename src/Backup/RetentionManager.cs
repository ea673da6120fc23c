/*
 * Selects backups to delete under a tiered policy: walking newest first, it keeps the newest
 * backup of each of the latest KeepDaily days, then of KeepWeekly ISO weeks among the rest, then
 * of KeepMonthly months, and returns all others.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace velrora.pro.api.Backup;

public class RetentionManager
{
    /// <summary>
    /// Фильтрует список бэкапов, выделяя те, которые нужно удалить.
    /// </summary>
    public IEnumerable<T> GetBackupsToDelete<T>(IEnumerable<T> backups, RetentionPolicy policy)
        where T : IBackupEntry
    {
        // Newest-first order makes each GroupBy yield the latest period first and First() pick
        // that period's newest backup.
        var sortedBackups = backups.OrderByDescending(b => b.CreatedAt).ToList();
        var backupsToKeep = new HashSet<T>();
        var remainingBackups = sortedBackups.ToList();

        // 1. Daily Rule
        var dailyBackupsToKeep = remainingBackups
            .GroupBy(b => b.CreatedAt.Date)
            .Take(policy.KeepDaily);

        foreach (var dayGroup in dailyBackupsToKeep)
        {
            backupsToKeep.Add(dayGroup.First());
        }

        var consumedDays = dailyBackupsToKeep.Select(g => g.Key).ToHashSet();
        // Only the consumed days leave the list, so the weekly rule still sees older days of a
        // week. Example: KeepDaily=2 with backups on Mon, Tue and Wed of one week keeps Wed and
        // Tue, then weekly keeps Mon.
        remainingBackups.RemoveAll(b => consumedDays.Contains(b.CreatedAt.Date));

        // 2. Weekly Rule
        var weeklyBackupsToKeep = remainingBackups
            .GroupBy(b => new
            {
                Year = ISOWeek.GetYear(b.CreatedAt),
                Week = ISOWeek.GetWeekOfYear(b.CreatedAt)
            })
            .Take(policy.KeepWeekly);

        foreach (var weekGroup in weeklyBackupsToKeep)
        {
            backupsToKeep.Add(weekGroup.First());
        }

        var consumedWeeks = weeklyBackupsToKeep.Select(g => g.Key).ToHashSet();
        // Anonymous types compare by field values, so this key matches the grouping keys in
        // consumedWeeks.
        remainingBackups.RemoveAll(b => consumedWeeks.Contains(new
        {
            Year = ISOWeek.GetYear(b.CreatedAt),
            Week = ISOWeek.GetWeekOfYear(b.CreatedAt)
        }));

        // 3. Monthly Rule
        var monthlyBackupsToKeep = remainingBackups
            .GroupBy(b => new
            {
                Year = b.CreatedAt.Year,
                Month = b.CreatedAt.Month
            })
            .Take(policy.KeepMonthly);

        foreach (var monthGroup in monthlyBackupsToKeep)
        {
            backupsToKeep.Add(monthGroup.First());
        }

        // Returns backups that exist but weren't matched by any retention rule
        return backups.Except(backupsToKeep);
    }
}
