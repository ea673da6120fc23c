/*
 * Covers the extension methods on orders, details and requests, plus the stored service provider.
 * The nested localizer echoes the key and the language, so the expected invoice names show which
 * keys GetChangeItems asked for. Provider is built once as a static, and each fact that needs it
 * calls SetProvider first, since GetChangeItems and the GetService helpers read the stored
 * provider.
 */
using Microsoft.Extensions.DependencyInjection;
using velrora.pro;
using velrora.pro.api;
using velrora.pro.api.Billing;
using velrora.pro.api.Extensions;
using velrora.pro.api.Interfaces;
using velrora.pro.api.K8s;

namespace velrora.pro.api.Tests;

// The tariff change of an order, the process-wide service provider, order details and
// application requests. The provider is process-wide, so the tests that set it share this class.
public class OrderTests
{
    class Localizer : ISysLocalizer
    {
        public Task<string> GetOrCreate(string lang, string key) => Task.FromResult($"{key}.{lang}");
    }

    /// <summary>
    /// An empty type registered as scoped, so instance identity shows which scope served it.
    /// </summary>
    class Counter { }

    static readonly ServiceProvider Provider = new ServiceCollection()
        .AddSingleton<ISysLocalizer, Localizer>()
        .AddScoped<Counter>()
        .BuildServiceProvider();

    /// <summary>
    /// Base cost 10 and one ram addon using one step; the two tariffs built here differ only in
    /// addon cost.
    /// </summary>
    static Tariff WithAddon(decimal cost) =>
        new() { BaseCost = 10, Addons = [new TariffAddon { Name = "ram", Used = 1, Step = 1, Cost = cost }] };

    [Fact]
    public void ServiceOrder_PricesTheChange_AndNamesItsInvoiceLineThroughTheCallersLocalizer()
    {
        SystemDIExtensions.SetProvider(Provider);
        var order = new ServiceOrder { Type = ServiceType.VPS, Number = 42, State = OrderState.NEW, NewPeriod = 3, CurrentPeriod = 12, NewTariff = new Tariff { BaseCost = 10 } };

        var line = Assert.Single(order.GetChangeItems("en"));
        // The name joins the type, the number, the period and the localized mon key; 29.55 is
        // below the undiscounted 3 × 10 = 30.
        Assert.Equal(("VPS #42 3 mon.en", "pcs.en", 1m, 29.55m), (line.Name, line.Unit, line.Count, line.Amount));
        Assert.Equal(29.55m, order.GetChangeAmount());

        order.State = OrderState.ACTIVE;
        // Once the order is ACTIVE, the name shows CurrentPeriod 12 rather than NewPeriod 3; 112.8
        // is below 12 × 10 = 120.
        Assert.Equal(("VPS #42 12 mon.uk", 112.8m), (order.GetChangeItems("uk")[0].Name, order.GetChangeItems("uk")[0].Amount));

        var inTerm = new ServiceOrder { NewPeriod = 0, ActiveTo = DateTime.Today.AddMonths(1), NewTariff = WithAddon(6), CurrentTariff = WithAddon(2) };
        // With NewPeriod 0 and a term still running, 4 equals the addon cost difference, 6 − 2,
        // since the base costs match.
        Assert.Equal(4m, inTerm.GetChangeAmount());
    }

    [Fact]
    public void SystemDI_ResolvesFromTheStoredProvider_AndSharesOneScope()
    {
        SystemDIExtensions.SetProvider(Provider);
        var order = new ServiceOrder();

        Assert.Same(Provider, order.GetServiceProvider());
        Assert.IsType<Localizer>(SystemDIExtensions.GetService<ISysLocalizer>());
        Assert.Same(SystemDIExtensions.GetService(typeof(ISysLocalizer)), order.GetService<ISysLocalizer>());
        Assert.Same(SystemDIExtensions.Scope, SystemDIExtensions.Scope);
        // Scope returns one shared scope, so a scoped service resolved through it repeats; another
        // scope gets its own instance.
        Assert.Same(order.GetScopedService<Counter>(), order.GetScopedService<Counter>());
        using var other = Provider.CreateScope();
        Assert.NotSame(order.GetScopedService<Counter>(), SystemDIExtensions.GetService<Counter>(other));
        // An unregistered type throws InvalidOperationException rather than giving null.
        Assert.Throws<InvalidOperationException>(() => SystemDIExtensions.GetService<OrderTests>());
    }

    [Fact]
    public void OrderDetails_ReadWriteAndPage()
    {
        List<OrderDetail> details = [new("Cores", 4), new("Ram", "2,5"), new("Big", "3000000000")];
        details.SetValue("Disk", "20");

        // Numbers are read from text: 2,5 reads as 2, and a long beyond int range parses.
        Assert.Equal(("4", 2, 3000000000L, "20"), (details.GetValue("Cores"), details.GetValueAsInt("Ram"), details.GetValueAsLong("Big"), details.GetValue("Disk")));
        Assert.Equal(7, new List<TariffAddon> { new() { Name = "ram", Used = 7 } }.GetValue("ram"));
        Assert.True(new[] { "ns1.velrora.pro", "ns3.velrora.com.ua" }.IsLocalNS());

        // Page 3 of size 20 over 45 rows: the ceiling of 45 / 20 is 3 pages, and the five items
        // are kept as given.
        var page = new[] { "a", "b", "c", "d", "e" }.GetPagedResult(3, 20, 45);
        Assert.Equal((3, 3, 5), (page.CurrentPage, page.PageCount, page.Results.Count));
        Assert.Equal(0, Array.Empty<string>().GetPagedResult(1, 20, 0).PageCount);
    }

    [Fact]
    public void OrderDetails_NumbersFailToMinusOne_NamesMatchByIgnoreCase()
    {
        List<OrderDetail> details = [new("Cores", "four"), new("Ram", "-2.7"), new("Disk", " ")];
        // Non-numeric text, blank text or a missing name gives −1, while −2.7 truncates to −2.
        Assert.Equal([-1, -2, -1, -1], new[] { "Cores", "Ram", "Disk", "Gpu" }.Select(n => details.GetValueAsInt(n)));
        // GetValueAsInt matches names exactly unless ignoreCase is set.
        Assert.Equal((-1, -2), (details.GetValueAsInt("ram"), details.GetValueAsInt("ram", ignoreCase: true)));
        Assert.Equal(-1L, details.GetValueAsLong("Cores"));

        // GetValue ignores case by default, unlike GetValueAsInt, and a miss with matchCase gives
        // empty text.
        Assert.Equal(("four", ""), (details.GetValue("cores"), details.GetValue("cores", matchCase: true)));
        var mail = new ServiceInstance { Details = [new("DOMAINNAME", " example.com ")] };
        // With true the message carries no domain name, unlike the false case.
        Assert.Equal("Mail domain created and activated", mail.EMAIL_CREATED(true));
    }

    [Fact]
    public void SetValue_UpdatesEveryMatchOrAppends()
    {
        List<OrderDetail> details = [new("Ip", "1"), null!, new("ip", "2"), new("Ip", "3")];

        details.SetValue("IP", "9");
        // Default matching ignores case and updates every match; the null entry is gone
        // afterwards, since three values are read without failing.
        Assert.Equal(["9", "9", "9"], details.Select(d => d.Value));

        details.SetValue("Ip", "7", matchCase: true);
        // matchCase updates only the exact Ip names, leaving the lowercase one at 9.
        Assert.Equal(["7", "9", "7"], details.Select(d => d.Value));

        details.SetValue("IP", "5", matchCase: true);
        // With no exact match the pair is appended, at index 3 now that the null is gone.
        Assert.Equal(("IP", "5"), (details[3].Name, details[3].Value));
    }

    [Fact]
    public void IsLocalNS_NeedsExactLocalNames_AndAtLeastOne()
    {
        // An empty list is not local, and one foreign name makes the result false.
        Assert.False(Array.Empty<string>().IsLocalNS());
        Assert.False(new[] { "ns1.velrora.pro", "ns1.example.com" }.IsLocalNS());
        // Names must match exactly: no case folding and no trailing dot.
        Assert.False(new[] { "NS1.velrora.pro" }.IsLocalNS());
        Assert.False(new[] { "ns1.velrora.pro." }.IsLocalNS());
    }

    [Fact]
    public void ApplicationRequest_ItemsCollectionsAndLenientParsing()
    {
        var request = new ApplicationRequest()
            .AddSingle("Image", "nginx")
            .AddToCollection("env", "PORT", "80")
            .AddToCollection("env", "MODE", "prod")
            .AddSingle("volume", "/data")
            .AddSingle("volume", "/logs")
            .UpdateOrAddSingle("IMAGE", "nginx:1.27")
            .UpdateOrAddSingle("Replicas", "2");

        // UpdateOrAddSingle replaced Image despite the different case, and Get ignores case too.
        Assert.Equal(("nginx:1.27", "2"), (request.Get("image"), request.Get("replicas")));
        // A second AddSingle under the same name makes both values readable as a collection.
        Assert.Equal(["/data", "/logs"], request.GetCollection("VOLUME"));
        Assert.Equal(["PORT=80", "MODE=prod"], request.GetCollectionArgs("env").Select(a => $"{a.Name}={a.Value}"));
        Assert.Equal("", request.RemoveSingle("REPLICAS").Get("Replicas"));

        var order = new ServiceOrder { Details = [new("Cores", 2)] };
        var fromOrder = order.ToApplicationRequest();
        fromOrder.UpdateOrAddSingle("cores", "8");
        // The request holds its own details, so updating it leaves the order's value at 2.
        Assert.Equal(("2", "8"), (order.Details[0].Value, fromOrder.Get("Cores")));

        Assert.Contains("ipv4_address", ServiceType.VPS.ExecDetailNames());
        Assert.Empty(ServiceType.EMAIL.ExecDetailNames());
        // Bad input gives default values; AsBool accepts True but not yes.
        Assert.Equal((42, 0, 0m, true, false), ("42".AsInt(), "x".AsInt(), "abc".AsDecimal(), "True".AsBool(), "yes".AsBool()));
        // AsQuota is case-sensitive and falls back to JUNIOR, null included.
        Assert.Equal((QuotaModel.SENIOR, QuotaModel.JUNIOR, QuotaModel.JUNIOR), ("SENIOR".AsQuota(), "senior".AsQuota(), ((string)null!).AsQuota()));
        Assert.Equal("app7", new AppOrder { Number = 7 }.Appname());
    }
}
