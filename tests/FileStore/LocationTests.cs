/*
 * Checks the location feature's provinces and districts through their application services on a
 * migrated test host. ProvinceWithDistrictsAsync holds one scenario: add a province with two
 * districts, list them, and delete one. It runs on SQLite, and on PostgreSQL when ZR_PG is set. A
 * further SQLite test covers a district code repeated within one province and the attempt to
 * delete a province that still has districts.
 */
using Obmerio.ZalnoRen.Lite.Location.Application;
using Obmerio.ZalnoRen.Lite.Location.Application.Contracts.Districts;
using Obmerio.ZalnoRen.Lite.Location.Application.Contracts.Provinces;
using Obmerio.ZalnoRen.Lite.Location.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Location.EntityFrameworkCore.PostgreSql;
using Obmerio.ZalnoRen.Lite.Location.EntityFrameworkCore.Sqlite;
using ZalnoRen.Tests.Shared;
using Xunit;

namespace ZalnoRen.Tests.FileStore;

[Collection("HostManager")]
public class LocationTests
{
    private static async Task<ZalnoRenTestHost> StartSqliteAsync() => (await FeatureHost.StartAsync("Sqlite",
        new LocationEntityFrameworkCoreModule(), new LocationEntityFrameworkCoreSqliteModule(), new LocationApplicationModule()))!;

    /// <summary>Adds a province with two districts, lists the province's districts, deletes one.</summary>
    private static async Task ProvinceWithDistrictsAsync(ZalnoRenTestHost host)
    {
        var province = await host.Resolve<IProvinceAppService>().AddAsync(new CreateProvinceInput { Code = "35", Name = "İzmir" });
        Assert.True(province.IsSuccess, province.Exception?.ToString());
        var districts = host.Resolve<IDistrictAppService>();
        var provinceId = province.Data!.Id;
        var bornova = (await districts.AddAsync(new CreateDistrictInput { ProvinceId = provinceId, Code = "3501", Name = "Bornova" })).Data!;
        Assert.True((await districts.AddAsync(new CreateDistrictInput { ProvinceId = provinceId, Code = "3502", Name = "Buca" })).IsSuccess);

        var listed = await districts.GetUsableDistrictsByProvinceIdAsync(provinceId);
        // The districts are expected as Bornova then Buca, with no sorting applied here.
        Assert.Equal(["Bornova", "Buca"], listed.Data!.Select(d => d.Name));

        // Bornova's id comes from its AddAsync result, and after the delete only Buca is listed.
        Assert.True((await districts.DeleteAsync(bornova.Id)).Data);
        Assert.Equal(["Buca"], (await districts.GetUsableDistrictsByProvinceIdAsync(provinceId)).Data!.Select(d => d.Name));
    }

    [Fact]
    public async Task A_province_with_two_districts_lists_them_and_one_is_deleted_on_sqlite()
    {
        using var host = await StartSqliteAsync();
        await ProvinceWithDistrictsAsync(host);
    }

    [Fact]
    public async Task A_province_with_two_districts_lists_them_and_one_is_deleted_on_postgresql()
    {
        using var host = await FeatureHost.StartAsync("Npgsql",
            new LocationEntityFrameworkCoreModule(), new LocationEntityFrameworkCorePostgreSqlModule(), new LocationApplicationModule());
        // A null host means ZR_PG is not set, and the test ends without any checks.
        if (host is null) return;
        await ProvinceWithDistrictsAsync(host);
    }

    [Fact]
    public async Task A_province_with_districts_is_not_deleted_and_a_district_code_repeats_only_in_another_province()
    {
        using var host = await StartSqliteAsync();
        // Each screen resolves its own service, as here.
        IProvinceAppService Provinces() => host.Resolve<IProvinceAppService>();
        IDistrictAppService Districts() => host.Resolve<IDistrictAppService>();
        var ankara = (await Provinces().AddAsync(new CreateProvinceInput { Code = "06", Name = "Ankara" })).Data!;
        var bursa = (await Provinces().AddAsync(new CreateProvinceInput { Code = "16", Name = "Bursa" })).Data!;
        await Districts().AddAsync(new CreateDistrictInput { ProvinceId = ankara.Id, Code = "01", Name = "Çankaya" });

        // Code 01 is already taken in Ankara by Çankaya, so Keçiören is refused. The same code is
        // accepted in Bursa.
        Assert.False((await Districts().AddAsync(new CreateDistrictInput { ProvinceId = ankara.Id, Code = "01", Name = "Keçiören" })).IsSuccess);
        Assert.True((await Districts().AddAsync(new CreateDistrictInput { ProvinceId = bursa.Id, Code = "01", Name = "Osmangazi" })).IsSuccess);

        var deleted = await Provinces().DeleteAsync(ankara.Id);
        // The delete counts as refused whether it reports failure or succeeds with false. Either
        // way, Ankara is still found by the next call.
        Assert.False(deleted.IsSuccess && deleted.Data);
        Assert.NotNull((await Provinces().GetByIdAsync(ankara.Id)).Data);
    }
}
