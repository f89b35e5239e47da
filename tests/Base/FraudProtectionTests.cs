/*
 * Tests the fraud protection service against a local HTTP server that imitates the blacklist API.
 * In the first test the server keeps posted entries in a list, so an add, a check and a list
 * request can be followed end to end. In the second test the server answers 503, which shows that
 * an error status surfaces as an exception.
 */
using System.Text.Json;
using System.Text.Json.Nodes;
using Autofac;
using Obmerio.FraudProtection;
using Obmerio.FraudProtection.Abstractions;
using Xunit;
using ZalnoRen.Tests.Shared;

namespace ZalnoRen.Tests.Base;

public class FraudProtectionTests
{
    /// <summary>
    /// Builds an entry with a fixed phone number and one passport document; only the name, national
    /// id and expiry vary.
    /// </summary>
    private static FraudEntry Entry(string name, string nationalId, DateTime? expiresAt = null) =>
        new(name, nationalId, null, "5550001122", null, "ZalnoRen", "test", [new FraudDocument("P1234567", "passport")], DateTime.UtcNow, expiresAt);

    [Fact]
    public async Task Service_flags_an_entry_added_to_the_remote_blacklist_and_passes_a_clean_one()
    {
        var blacklist = new List<JsonNode>();
        string? apiKey = null;
        using var server = new LocalHttpServer(request =>
        {
            // Keeps the last X-Api-Key header received, so the test can check that the configured
            // key is sent.
            apiKey = request.Headers["X-Api-Key"];
            switch (request.Method, request.Path)
            {
                case ("POST", "/blacklist/add"):
                    blacklist.Add(JsonNode.Parse(request.Body)!);
                    return (200, "{}");
                case ("POST", "/blacklist/check"):
                    var id = (string?)JsonNode.Parse(request.Body)!["nationalId"];
                    // The fake server matches on national id alone.
                    return (200, JsonSerializer.Serialize(new { isBlacklisted = blacklist.Any(e => (string?)e["nationalId"] == id) }));
                case ("GET", "/blacklist"):
                    return (200, new JsonArray(blacklist.Select(e => e.DeepClone()).ToArray()).ToJsonString());
                default:
                    return (500, "{}");
            }
        });
        var builder = new ContainerBuilder();
        builder.RegisterModule(new ObmerioFraudProtectionModule { ApiBaseUrl = server.BaseUrl, ApiKey = "secret" });
        using var container = builder.Build();
        var service = container.Resolve<IFraudProtectionService>();

        // This entry expired a day ago, yet it is still stored and returned by the list below.
        await service.AddToBlacklistAsync(Entry("Ali Veli", "10000000146", DateTime.UtcNow.AddDays(-1)));

        Assert.True(await service.IsBlacklistedAsync(Entry("Ali Veli", "10000000146")));
        Assert.False(await service.IsBlacklistedAsync(Entry("Ayşe Yılmaz", "10000000078")));
        Assert.Equal("secret", apiKey);
        var stored = Assert.Single(await service.GetBlacklistAsync());
        Assert.Equal("P1234567", Assert.Single(stored.Documents).DocumentNumber);
        // The expiry survives the round trip, so the listed entry reports itself expired.
        Assert.True(stored.IsExpired(DateTime.UtcNow));
    }

    [Fact]
    public async Task A_failed_check_throws_instead_of_reading_as_clean()
    {
        using var server = new LocalHttpServer(503, "{}");
        var builder = new ContainerBuilder();
        builder.RegisterModule(new ObmerioFraudProtectionModule { ApiBaseUrl = server.BaseUrl });
        using var container = builder.Build();

        // A 503 from the check must throw HttpRequestException rather than return false.
        await Assert.ThrowsAsync<HttpRequestException>(() => container.Resolve<IFraudProtectionService>().IsBlacklistedAsync(Entry("Ali Veli", "10000000146")));
    }
}
