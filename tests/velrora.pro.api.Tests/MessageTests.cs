/*
 * Pins message and flag helpers written as extension methods on plain values. Message facts fix
 * exact wording per language. Flag facts treat each role, channel or mode as one decimal digit of
 * an int, so adding and removing are sums and differences that must not carry. Date facts fix
 * formats and month counting.
 */
using velrora.pro;
using velrora.pro.api;
using velrora.pro.api.Billing;
using velrora.pro.api.Extensions;

namespace velrora.pro.api.Tests;

// Event log messages, language buckets, role and channel sets, notification
// delays and dates.
public class MessageTests
{
    [Fact]
    public void LogMessages_ReadTheServiceInEachLanguage()
    {
        var vps = new ServiceInstance { ExecDetails = [new("ipv4_address", "10.1.2.3")], Details = [new("OperationSystem", "debian12")] };

        // With no argument the text is English, with the address appended in parentheses.
        Assert.Equal("Virtual server created and started (IP: 10.1.2.3)", vps.VPS_CREATED());
        Assert.Equal("Виртуальный сервер создан и запущен в работу (IP: 10.1.2.3)", vps.VPS_CREATED("ru-RU"));
        // ua maps to Ukrainian, and without an address detail the parenthesised part is left out.
        Assert.Equal("Віртуальний сервер створено та запущено в роботу", new ServiceInstance().VPS_CREATED("ua"));
        // The OS short name is replaced by the catalogue's full name.
        Assert.Equal("Переінстальована операційна система на Debian 12", vps.VPS_OSCHANGED("uk"));
        // An unsupported language falls back to English.
        Assert.Equal("Operation system reinstalled Debian 12", vps.VPS_OSCHANGED("de"));

        var mail = new ServiceInstance { Details = [new("EmailDomain", " "), new("DomainName", "example.com")] };
        // The blank EmailDomain is passed over in favour of DomainName, and false adds the
        // verification sentence.
        Assert.Equal("Service activated (example.com). Domain ownership verification required", mail.EMAIL_CREATED(false));
        Assert.Equal("Service renewed", vps.VPS_RENEWED(null));
        // The amount is rounded to two places after a dollar sign: 1234.567 becomes 1234.57.
        Assert.Equal("Service payment received: $1234.57", vps.VPS_PAYMENT_RECEIVED(1234.567m));
    }

    [Fact]
    public void Languages_NormalizeToTwoLetterBuckets()
    {
        // Text before a dash or underscore is kept, then trimmed, lowercased and cut to two
        // letters; empty text falls back to en.
        Assert.Equal(["uk", "ru", "pt", "en", "de", "en"], new[] { " UK-ua ", "ru_RU", "pt_BR", "eng", "DE", "" }.Select(l => l.NormalizeLang()));
        Assert.Equal("ru", new UserAccount { PrefLang = "ru-RU" }.GetNotificationLang());
        Assert.Equal("en", ((UserAccount)null!).GetNotificationLang());
    }

    /// <summary>
    /// Each role is a distinct decimal digit, so sums of distinct roles never collide.
    /// </summary>
    static readonly SystemRole R1 = (SystemRole)1, R10 = (SystemRole)10, R100 = (SystemRole)100;

    [Fact]
    public void Roles_AreDecimalDigitFlags()
    {
        // AddRole returns the int sum, here 1 + 100 = 101.
        int set = R1.AddRole(R100);

        Assert.Equal(101, set);
        Assert.True(set.HasRole(R100) && set.NotHaveRole(R10) && set.HasAllRoles(R1, R100) && set.HasAnyRole(R10, R100));
        Assert.False(set.HasAllRoles(R1, R10) || set.HasAnyRole(R10) || set.NotHaveRole(R1));
        // RemoveRole subtracts the digit: 101 − 100 = 1.
        Assert.Equal(1, ((SystemRole)set).RemoveRole(R100));
        Assert.Equal(101, new[] { R1, R100 }.GetSystemRole());
        Assert.Equal([R1, R100], set.GetSystemRoles());
        Assert.Equal("1,100", set.GetSystemRoles().GetSystemRolesString());
        // 11 holds the tens digit, so mode 10 is set; 1 has no hundreds digit.
        Assert.True(11.HasTGMode((TGMODE)10));
        Assert.False(1.HasTGMode((TGMODE)100));
    }

    [Fact]
    public void Roles_AreNotAddedTwiceNorRemovedWhenAbsent()
    {
        // Adding a role that is already present leaves 101 as it is instead of carrying to 201.
        Assert.Equal(101, ((SystemRole)101).AddRole(R100));
        Assert.Equal(101, ((SystemRole)101).RemoveRole(R10));
        // With no roles listed, HasAllRoles is true and HasAnyRole is false.
        Assert.True(new[] { R1 }.GetSystemRole().HasAllRoles());
        Assert.False(1.HasAnyRole());
        // An empty role list throws instead of giving empty text.
        Assert.Throws<ArgumentOutOfRangeException>(() => Array.Empty<SystemRole>().GetSystemRolesString());
    }

    [Fact]
    public void NotificationChannels_AreDecimalDigitFlags()
    {
        NotificationChannel c1 = (NotificationChannel)1, c10 = (NotificationChannel)10, c100 = (NotificationChannel)100;
        int set = c100.AddChannel(c10);

        // Adding 10 again leaves 110, and removing the absent 1 below leaves it too.
        Assert.Equal((110, 110), (set, ((NotificationChannel)set).AddChannel(c10)));
        Assert.True(set.HasChannel(c10) && set.HasAllChannels(c10, c100) && set.HasAnyChannel(c1, c100));
        Assert.False(set.HasChannel(c1) || set.HasAllChannels(c1, c10) || set.HasAnyChannel(c1));
        Assert.Equal((100, 110), (((NotificationChannel)set).RemoveChannel(c10), ((NotificationChannel)set).RemoveChannel(c1)));
        Assert.Equal(110, new[] { c10, c100 }.GetNotificationChannel());
        Assert.Equal([c10, c100], set.GetNotificationChannels());
        Assert.Equal("10,100", set.GetNotificationChannels().GetNotificationChannelsString());
    }

    [Fact]
    public void NotificationTypes_BelowOneHundredAreSentSooner()
    {
        // Types 1 and 99 wait 3 seconds; type 100 waits 300.
        Assert.Equal((3d, 3d, 300d), (((NotificationType)1).SecondsTimeoutBeforeSend(), ((NotificationType)99).SecondsTimeoutBeforeSend(), ((NotificationType)100).SecondsTimeoutBeforeSend()));
    }

    [Fact]
    public void Dates_FormatConvertAndCountMonths()
    {
        // Year, month, day, hour, minute and second, then the milliseconds padded to four digits:
        // 7 ms gives 0007.
        Assert.Equal("202501020304050007", new DateTime(2025, 1, 2, 3, 4, 5, 7).ToPresentString());
        Assert.Equal(1704067200L, new DateTime(2024, 1, 1, 0, 0, 0, DateTimeKind.Utc).ToUnixTime());
        Assert.Equal((new DateTime(2024, 1, 1), DateTimeKind.Utc), (1704067200L.FromUnixTime(), 1704067200L.FromUnixTime().Kind));
        // Only whole months count: from the 31st to the 28th of the next month is 0, and from the
        // 15th to the 20th two months on is 2.
        Assert.Equal((0, 2), (DateHelper.MonthDifference(new DateTime(2025, 1, 31), new DateTime(2025, 2, 28)), DateHelper.MonthDifference(new DateTime(2025, 1, 15), new DateTime(2025, 3, 20))));
        Assert.Equal(0.99m, DateHelper.MonthDifferenceDecimal(new DateTime(2025, 1, 1), new DateTime(2025, 1, 31)));
    }
}
