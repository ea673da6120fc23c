/*
 * Checks the response envelope and the JSON shapes by serializing and reading back with
 * System.Text.Json defaults, so each expected string pins a property name, a value form or an
 * omission.
 */
using System.ComponentModel.DataAnnotations;
using System.Net;
using System.Text.Json;
using velrora.pro.api;
using velrora.pro.api.Billing;
using velrora.pro.api.Requests;

namespace velrora.pro.api.Tests;

// The API envelope and the JSON contracts.
public class JsonContractTests
{
    [Fact]
    public void ApiResponse_BuildsByChainOrConstructor_AndHidesNullTokenAndPasswords()
    {
        var chained = ApiResponse<string>.Create(HttpStatusCode.NotFound).With("missing");
        // WithToken returns the same instance, so With and WithToken chain on one object.
        Assert.Same(chained, chained.WithToken("t1"));
        Assert.Equal((HttpStatusCode.NotFound, "missing", "t1"), (chained.Code, chained.ErrorMessage, chained.RefreshToken));
        // A null message is stored as empty text.
        Assert.Equal("", new ApiResponse<string>(HttpStatusCode.BadRequest, (string)null!).ErrorMessage);

        var account = new BillingAccount { Id = 7, Auth = new Auth { Username = "jdoe", Password = "secret" } };
        var json = JsonSerializer.Serialize(new ApiResponse<BillingAccount>(account));

        Assert.Contains("\"Code\":200", json);
        Assert.Contains("\"Username\":\"jdoe\"", json);
        // Password is left out of the output, and a null RefreshToken is omitted entirely.
        Assert.DoesNotContain("Password", json);
        Assert.DoesNotContain("RefreshToken", json);
        Assert.Contains("\"RefreshToken\":\"t2\"", JsonSerializer.Serialize(new ApiResponse<int>(1).WithToken("t2")));
        // Password is not read from JSON either, so it keeps its empty default.
        Assert.Equal("", JsonSerializer.Deserialize<Auth>("{\"Username\":\"u\",\"Password\":\"p\"}")!.Password);
    }

    [Fact]
    public void TariffPlan_RoundTripsWithDatesAndEnumNames()
    {
        var plan = new TariffPlan
        {
            Name = "vps-start", Location = "KV-01", Type = ServiceType.VPS, ValidFrom = new DateTime(2025, 5, 1),
            BasePriceUnit = BillingTimeUnit.Hour, CycleType = BillingType.Postpaid,
            Rules = [new TariffRule { ParameterName = "Cores", PricingModel = PricingModel.TieredGraduated, Tiers = [new PricingTier { MinCount = 1, MaxCount = 4, Price = 0.5m }] }],
        };

        var json = JsonSerializer.Serialize(plan);
        // Dates are written date-only, and enums by name rather than by number.
        Assert.Contains("\"ValidFrom\":\"2025-05-01\"", json);
        Assert.Contains("\"Type\":\"VPS\"", json);
        Assert.Contains("\"PricingModel\":\"TieredGraduated\"", json);

        var back = JsonSerializer.Deserialize<TariffPlan>(json)!;
        // A missing ValidTo reads back as null.
        Assert.Equal((plan.ValidFrom, plan.BasePriceUnit, plan.CycleType, null), (back.ValidFrom, back.BasePriceUnit, back.CycleType, back.ValidTo));
        Assert.Equal((4m, 0.5m), (back.Rules[0].Tiers[0].MaxCount, back.Rules[0].Tiers[0].Price));
        plan.ValidTo = new DateTime(2026, 12, 31);
        // With ValidTo set, validation of all properties passes.
        Assert.True(Validator.TryValidateObject(plan, new ValidationContext(plan), null, true));
        Assert.Equal(new DateTime(2026, 2, 3), JsonSerializer.Deserialize<CopyTariffPlanRequest>("{\"Date\":\"2026-02-03\"}")!.Date);
    }

    [Fact]
    public void EmptyStringToNullDecimal_ReadsBlankAsNull_NumbersFromTextOrValue_AndRejectsText()
    {
        decimal? Max(string value) => JsonSerializer.Deserialize<PricingTier>($"{{\"MaxCount\":{value}}}")!.MaxCount;

        // Empty or blank strings and JSON null give null; numbers are read from strings or from
        // plain values.
        Assert.Equal([null, null, 12.5m, 15.5m, null], new[] { "\"\"", "\"  \"", "\"12.5\"", "15.5", "null" }.Select(Max));
        Assert.Throws<JsonException>(() => Max("\"abc\""));
        // Non-numeric text and booleans throw JsonException instead of giving null.
        Assert.Throws<JsonException>(() => Max("true"));
        // A null Step is written out as null, not omitted.
        Assert.Contains("\"Step\":null", JsonSerializer.Serialize(new TariffRule()));
    }
}
