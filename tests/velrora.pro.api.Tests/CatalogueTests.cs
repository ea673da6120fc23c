/*
 * Pins static lookups and pure helpers with xUnit facts, each building its own inputs. Assertions
 * fix exact values, orders and counts, so reordering the catalogue, changing a default or
 * loosening a parser makes a fact fail. Most facts pair ordinary input with edge input: null,
 * blank, reversed, oversized or malformed values.
 */
using System.Linq.Expressions;
using velrora.pro;
using velrora.pro.api;
using velrora.pro.api.App;
using velrora.pro.api.Backup;
using velrora.pro.api.Billing;
using velrora.pro.api.Extensions;
using velrora.pro.api.Ipam;
using velrora.pro.api.Kolab;

namespace velrora.pro.api.Tests;

// The OS catalogue, predicates, SSH fingerprints, backup retention, IPv4 math,
// counterparty snapshots, meta keys, the app stack builder and the mail directory line.
public class CatalogueTests
{
    [Fact]
    public void OS_CatalogueLookups()
    {
        // Any returns the whole catalogue in stored order: 27 entries, with the first one pinned.
        Assert.Equal(("ubuntu26", 27), (OS.Any().First().ShortName, OS.Any().Count()));
        Assert.Equal(["windows2022", "windows2019", "windows2016", "windows2012"], OS.ByClass(OSClass.WINDOWS).Select(o => o.ShortName));
        // The same class named twice still gives four, not eight, so each entry matches at most
        // once.
        Assert.Equal(4, OS.ByClass([OSClass.WINDOWS, OSClass.WINDOWS]).Count());
        Assert.Equal("Debian 13", OS.ByShortName("debian1")!.FullName);
        Assert.Null(OS.ByShortName("freebsd"));
        Assert.Equal(20, OS.ByLabel("router").Count());
        // An entry matches if it carries any of the listed labels, and results keep catalogue
        // order.
        var either = OS.ByLabel(["windows", "router"]).Select(o => o.ShortName).ToList();
        Assert.Equal((24, "ubuntu26", "vyos"), (either.Count, either[0], either[^1]));
        Assert.DoesNotContain("centos7", either);
    }

    [Fact]
    public void And_CombinesPredicatesOverOneParameter()
    {
        Expression<Func<int, bool>> above = x => x > 1;
        // And rebinds the second body to the first lambda's parameter, leaving a single parameter
        // even though the two lambdas use different names.
        var both = above.And(y => y < 5);

        Assert.Single(both.Parameters);
        // Only values inside both bounds pass: 0 fails the first bound, 6 the second.
        Assert.Equal([false, true, false], new[] { 0, 3, 6 }.Select(both.Compile()));
        Expression<Func<int[], bool>> many = xs => xs.Length > 1;
        Assert.True(many.And(ys => ys.Any(y => y > 2)).Compile()([1, 3]));
    }

    const string Key = "ssh-ed25519 AAAAC3NzaC1lZDI1NTE5AAAAIAMWbOMkgjnVA9jiNm3ZNATuKjgcMhtRHgNmb7cyjiUs test@example";

    [Fact]
    public void SshFingerprints_MatchOpenSsh()
    {
        // The expected text is the OpenSSH form: a prefix plus the base64 digest without padding.
        Assert.Equal("SHA256:4XAfMroPhYkQW4Gd42AcwRzYVgeoQ57jdmeW4sTGZCM", Key.GetSha256Fingerprint());
        // Leading spaces and tab separators must not change the colon-separated MD5 hex result.
        Assert.Equal("MD5:a8:68:d4:46:33:56:e1:a2:e1:3b:0a:48:0c:1c:1b:7f", ("  " + Key.Replace(' ', '\t')).GetMd5Fingerprint());
        Assert.Throws<ArgumentException>(() => "ssh-ed25519".GetSha256Fingerprint());
    }

    /// <summary>
    /// Stamps a backup at the given whole hour, midnight by default.
    /// </summary>
    static BackupFile At(string name, int year, int month, int day, int hour = 0) => new(name, new DateTime(year, month, day, hour, 0, 0));

    [Fact]
    public void Retention_KeepsOnePerDayThenPerIsoWeekThenPerMonth()
    {
        BackupFile[] backups =
        [
            At("b1", 2025, 3, 12, 10), At("b2", 2025, 3, 12, 8), At("b3", 2025, 3, 11), At("b4", 2025, 3, 5),
            At("b5", 2025, 3, 4), At("b6", 2025, 2, 20), At("b7", 2025, 1, 15),
        ];

        // Trace: each of the two newest days keeps its newest backup, so b2 goes; the next ISO
        // week keeps b4 over b5; the next month keeps b6, and b7 falls past the single monthly
        // slot.
        var delete = new RetentionManager().GetBackupsToDelete(backups, new RetentionPolicy { KeepDaily = 2, KeepWeekly = 1, KeepMonthly = 1 });

        Assert.Equal(["b2", "b5", "b7"], delete.Select(b => b.Name));
    }

    [Fact]
    public void Retention_WeeksFollowTheIsoYear()
    {
        // 2024-12-30 lies in ISO week 1 of 2025, with 2025-01-02.
        BackupFile[] backups = [At("jan2", 2025, 1, 2), At("dec30", 2024, 12, 30), At("dec20", 2024, 12, 20)];

        // The two late backups share one week, so only the older of them goes; weeks counted by
        // calendar year would make three and delete the oldest backup instead.
        var delete = new RetentionManager().GetBackupsToDelete(backups, new RetentionPolicy { KeepWeekly = 2 });

        Assert.Equal("dec30", Assert.Single(delete).Name);
    }

    [Fact]
    public void IpAddressMath_NumbersRangesAndPtrNames()
    {
        Assert.True(IpAddressMath.TryToNumeric(" 10.1.2.3 ", out var numeric));
        // The number is the octets read in base 256, a×16777216 + b×65536 + c×256 + d, and
        // FromNumeric reverses it.
        Assert.Equal((167838211L, "10.1.2.3"), (numeric, IpAddressMath.FromNumeric(numeric)));
        // Both ends are included, and the walk carries from the last octet into the third.
        Assert.Equal(["10.0.0.254", "10.0.0.255", "10.0.1.0", "10.0.1.1"], IpAddressMath.EnumerateSubnetIps("10.0.0.254", "10.0.1.1"));
        Assert.Equal("3.2.1.10.melralio.net", IpAddressMath.ToDefaultMelralioPtr("10.1.2.3"));
        // The custom zone's outer dots are dropped, so no doubled or trailing dot appears.
        Assert.Equal("3.2.1.10.example.net", IpAddressMath.ToDefaultMelralioPtr("10.1.2.3", ".example.net."));
        Assert.True(IpAddressMath.IsDefaultTechnicalPtr("3.2.1.10.melralio.net"));
    }

    [Fact]
    public void IpAddressMath_RejectsNonIPv4_ReversedRanges_AndCapsTheCount()
    {
        Assert.False(IpAddressMath.TryToNumeric("2001:db8::1", out _) || IpAddressMath.TryToNumeric("10.1.2.300", out _) || IpAddressMath.TryToNumeric(null, out _));
        // The IPv4-mapped IPv6 form is accepted and gives the plain IPv4 number.
        Assert.True(IpAddressMath.TryToNumeric("::ffff:10.1.2.3", out var mapped) && mapped == 167838211L);
        // 2^32 is one past the largest 32-bit value and is expected to print as all-zero octets.
        Assert.Equal("0.0.0.0", IpAddressMath.FromNumeric(4294967296L));
        Assert.Empty(IpAddressMath.EnumerateSubnetIps("10.0.0.9", "10.0.0.1"));
        // The third argument caps the result: the range spans 65536 addresses, but only 3 come
        // back.
        Assert.Equal(3, IpAddressMath.EnumerateSubnetIps("10.0.0.0", "10.0.255.255", 3).Count);
        Assert.Equal("", IpAddressMath.ToDefaultMelralioPtr("host"));
    }

    [Fact]
    public void IsDefaultTechnicalPtr_PlaceholdersAndReversedOctetsOnly()
    {
        // Placeholder names in either zone, with or without a final dot, and reversed octets in
        // the default zone all pass regardless of case.
        Assert.All(new[] { null, " ", "FREE.velrora.pro.", "free.quariza.net", "1.2.3.4.MELRALIO.net" }, d => Assert.True(IpAddressMath.IsDefaultTechnicalPtr(d)));
        Assert.All(new[] { "mail.example.com", "2.3.4.melralio.net", "300.2.3.4.melralio.net", "1.2.3.4.example.net" }, d => Assert.False(IpAddressMath.IsDefaultTechnicalPtr(d)));
    }

    [Fact]
    public void ContragentSnapshots_AreDetachedCopies()
    {
        // Nested initializers without new write into the objects the properties already hold, so
        // BankInfo and AgreementInfo are non-null on a fresh instance.
        var source = new Contragent { Name = "Acme", Email = "a@acme.example", DocumentLanguage = null, BankInfo = { IBAN = "UA00" }, AgreementInfo = { FIO = "Ivan", FIODative = null } };
        source.PhysicalAddress.City = "Kyiv";

        var copy = ContragentSnapshotHelper.CloneContragent(source);
        // A null document language is replaced by uk in the copy, while the null dative name
        // checked below is not replaced.
        Assert.Equal(("Acme", "uk", "UA00", "Kyiv", "Ivan"), (copy.Name, copy.DocumentLanguage, copy.BankInfo.IBAN, copy.PhysicalAddress.City, copy.AgreementInfo.FIO));
        Assert.NotSame(source.BankInfo, copy.BankInfo);
        Assert.Null(copy.AgreementInfo.FIODative);
        // Cloning null yields an empty instance, not null.
        Assert.Equal("", ContragentSnapshotHelper.CloneContragent(null).Name);

        // The snapshot copies the ID, the currency and both flags, and clones Info rather than
        // sharing it.
        var supplier = ContragentSnapshotHelper.ToSupplierSnapshot(new SystemContragent { ID = "s1", Info = source, Currency = "UAH", Enabled = true, Default = true });
        Assert.Equal(("s1", "UAH", true, true, "Acme"), (supplier.ID, supplier.Currency, supplier.Enabled, supplier.Default, supplier.Info.Name));
        Assert.NotSame(source, supplier.Info);
    }

    [Fact]
    public void MetaCollectors_ListConstantNamesByCategory()
    {
        var vps = Meta.MetaCollector.GetFieldNames("vps");
        Assert.Equal(28, vps.Count);
        Assert.Contains("IPV4_ADDR", vps);
        Assert.Contains("BASESUBSCRIPTION", vps);
        Assert.Equal(8, Meta.MetaCollector.GetFieldNames("Domain").Count);
        // An unknown category still yields 7 names rather than none.
        Assert.Equal(7, Meta.MetaCollector.GetFieldNames("Unknown").Count);

        var k8s = K8s.Meta.MetaCollector.FieldNames;
        Assert.Contains("NFSCLIENT", k8s);
        Assert.Contains("CONTAINERPORT", k8s);
        Assert.DoesNotContain("BASESUBSCRIPTION", k8s);
    }

    [Fact]
    public void AppStackService_CollectsVolumesPortsAndDepends()
    {
        var service = new Service("nginx")
            .AddVolume(new Volume()).AddVolumes([new Volume(), new Volume()])
            .AddPort(new Port { Destination = 80, Count = 1 }).AddPorts([new Port { Destination = 443, Count = 2 }])
            .AddDepend("db").AddDepends(["cache", "queue"]);

        Assert.Equal((3, 2, 3), (service.Volumes.Count, service.Ports.Count, service.Depends.Count));
        // ToYaml takes the host port; with Count 2 both sides become two-port ranges, host side
        // first.
        Assert.Equal(["8080:80", "8443-8444:443-444"], service.Ports.Select(p => p.ToYaml(p.Destination == 80 ? 8080 : 8443)));
        // A host port of 0, or a port left without Count, gives empty text.
        Assert.Equal(("", ""), (service.Ports[0].ToYaml(0), new Port { Destination = 80 }.ToYaml(8080)));
        Assert.Equal("https://npm.example:8443", new Npm { Hostname = "npm.example", Port = 8443 }.Url);
    }

    [Fact]
    public void UserInfoModel_DecodesBase64Fields()
    {
        // Fields are split on semicolons in a fixed order; a field opening with a colon and a
        // space is base64 and comes back decoded, the others are trimmed, and the last is read as
        // a long.
        var user = new UserInfoModel("jdoe;: Sm9obiBEb2U=;Doe;: Sm9obg==; Doe John;jdoe@example.com;1024");

        Assert.Equal(("jdoe", "John Doe", "Doe", "John", "Doe John", "jdoe@example.com", 1024L), (user.Uid, user.DisplayName, user.SN, user.GivenName, user.CN, user.Mail, user.Quota));
        // With too few fields, Uid stays null.
        Assert.Null(new UserInfoModel("jdoe;John").Uid);
    }
}
