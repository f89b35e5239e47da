/*
 * Exercises the file store feature through its application services on a migrated SQLite test
 * host. The tests cover storing and reading back files in a group, refusing a duplicate group
 * name, and unlinking files when their group is deleted. They also cover finding a file by record
 * reference and seeding file groups from a data package. FeatureHost starts a host with the
 * primitives module followed by the feature's modules and asserts the migration before returning
 * it. The location and translation tests use the same helper.
 */
using System.Text;
using Autofac.Core;
using Obmerio.Abstractions.Data;
using Obmerio.Primitives;
using Obmerio.ZalnoRen.Lite.Domain.Shared;
using Obmerio.ZalnoRen.Lite.FileStore.Application;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.FileGroups;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Files;
using Obmerio.ZalnoRen.Lite.FileStore.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.FileStore.EntityFrameworkCore.Repositories;
using Obmerio.ZalnoRen.Lite.FileStore.EntityFrameworkCore.Sqlite;
using ZalnoRen.Tests.Shared;
using Xunit;

namespace ZalnoRen.Tests.FileStore;

internal static class FeatureHost
{
    /// <summary>
    /// The test host on the given provider with the feature's modules, migrated as at start; null for
    /// PostgreSQL without ZR_PG.
    /// </summary>
    public static async Task<ZalnoRenTestHost?> StartAsync(string provider, params IModule[] modules)
    {
        var host = ZalnoRenTestHost.Start(provider, [new ObmerioPrimitivesModule(), .. modules]);
        // A null host is returned as is, without the migration check, for the caller to skip on.
        if (host != null) await host.AssertMigratedAsync();
        return host;
    }
}

/// <summary>
/// Membership in the HostManager collection makes xUnit run these tests one at a time alongside the
/// other classes in that collection, never in parallel with them.
/// </summary>
[Collection("HostManager")]
public class FileStoreTests
{
    /// <summary>
    /// FeatureHost documents a null host only for PostgreSQL, so the result is taken as non-null
    /// for SQLite.
    /// </summary>
    private static async Task<ZalnoRenTestHost> StartAsync() => (await FeatureHost.StartAsync("Sqlite",
        new FileStoreEntityFrameworkCoreModule(), new FileStoreEntityFrameworkCoreSqliteModule(), new FileStoreApplicationModule()))!;

    [Fact]
    public async Task Two_files_stored_in_a_group_are_read_back_byte_for_byte_listed_and_deleted()
    {
        using var host = await StartAsync();
        var files = host.Resolve<IFileAppService>();
        var group = (await host.Resolve<IFileGroupAppService>().AddAsync(new CreateFileGroupInput { GroupName = "Raporlar", GroupType = "ReportTemplates" })).Data!;
        // The content includes 0x00 and bytes above 0x7F, so the round trip checks raw bytes
        // rather than text.
        byte[] content = [0x25, 0x50, 0x44, 0x46, 0x00, 0xFF, 0x7F, 0x80];

        var first = await files.AddAsync(new CreateFileInput { FileName = "a.pdf", FileGroupId = group.Id, MimeType = "application/pdf", FileContent = content, FileSize = content.Length });
        await files.AddAsync(new CreateFileInput { FileName = "b.txt", FileGroupId = group.Id, FileContent = "b"u8.ToArray(), FileSize = 1 });

        Assert.True(first.IsSuccess, first.Exception?.ToString());
        Assert.Equal(content, (await files.GetByIdAsync(first.Data!.Id)).Data!.FileContent);
        var list = await files.GetDetailListAsync();
        Assert.True(list.IsSuccess, list.Exception?.ToString());
        // The listing is narrowed to this group and sorted by name before it is compared.
        Assert.Equal(["a.pdf", "b.txt"], list.Data!.Where(f => f.FileGroupId == group.Id).Select(f => f.FileName).Order());

        Assert.True((await files.DeleteAsync(first.Data.Id)).Data);
        // After the delete, the unfiltered listing holds only b.txt.
        Assert.Equal(["b.txt"], (await files.GetDetailListAsync()).Data!.Select(f => f.FileName));
    }

    [Fact]
    public async Task A_second_group_of_the_same_name_is_refused_and_deleting_a_group_keeps_its_files_unlinked()
    {
        using var host = await StartAsync();
        // Each screen resolves its own service, as here.
        IFileGroupAppService Groups() => host.Resolve<IFileGroupAppService>();
        var group = (await Groups().AddAsync(new CreateFileGroupInput { GroupName = "Belgeler" })).Data!;
        var file = (await host.Resolve<IFileAppService>().AddAsync(new CreateFileInput { FileName = "c.txt", FileGroupId = group.Id })).Data!;

        var again = await Groups().AddAsync(new CreateFileGroupInput { GroupName = "Belgeler" });
        Assert.False(again.IsSuccess);
        // The refused duplicate gives a failed result with no data.
        Assert.Null(again.Data);

        Assert.True((await Groups().DeleteAsync(group.Id)).Data);
        Assert.Empty((await Groups().GetAllAsync()).Data!);
        var kept = (await host.Resolve<IFileAppService>().GetByIdAsync(file.Id)).Data!;
        Assert.Equal("c.txt", kept.FileName);
        // The file outlives its group's deletion, with FileGroupId cleared to null.
        Assert.Null(kept.FileGroupId);
    }

    [Fact]
    public async Task A_record_file_is_found_by_record_and_group_and_a_missing_group_matches_only_files_without_one()
    {
        using var host = await StartAsync();
        var files = host.Resolve<IFileAppService>();
        var group = (await host.Resolve<IFileGroupAppService>().AddAsync(new CreateFileGroupInput { GroupName = "Müşteri", GroupType = "CustomerImages" })).Data!;
        var customerId = Guid.NewGuid();
        await files.AddAsync(new CreateFileInput { FileName = "photo.png", FileGroupId = group.Id, ReferenceTable = "Customers", ReferenceId = customerId });

        // A match needs both the reference id and the group id.
        Assert.Equal("photo.png", (await files.GetByReferenceIdAsync(customerId, group.Id)).Data?.FileName);
        // A null group id matches only files without a group, so the grouped photo is not found.
        Assert.Null((await files.GetByReferenceIdAsync(customerId, null)).Data);
        Assert.Null((await files.GetByReferenceIdAsync(Guid.NewGuid(), group.Id)).Data);
    }

    [Fact]
    public async Task Seeding_file_groups_from_a_package_adds_them_once_and_updates_a_changed_one()
    {
        using var host = await StartAsync();
        // The file store's seeder is picked by type out of all registered IModuleSeedService
        // instances.
        var seeder = host.Resolve<IEnumerable<IModuleSeedService>>().OfType<FileStoreSeedService>().Single();
        // The $$ raw string makes {{description}} an interpolation while single braces stay as
        // JSON. The package holds FileGroups.json with two groups, one carrying the varying
        // description.
        static SeedDataPackage Package(string description) => new("General", "Obmerio.ZalnoRen.Lite.General.Data.zdtx",
            [("FileGroups.json", Encoding.UTF8.GetBytes($$"""[{"GroupName":"Şablonlar","GroupType":"LayoutTemplates","Description":"{{description}}","IsActive":true},{"GroupName":"Rapor","GroupType":"ReportTemplates","IsActive":true}]"""))]);
        var states = new List<SeedDataProgressState>();

        await seeder.SeedAsync(["FileGroups"], Package("ilk"), p => states.Add(p.State));
        // The second run sends the same two groups with a new description and no progress
        // callback.
        await seeder.SeedAsync(["FileGroups"], Package("ikinci"), null);

        var groups = (await host.Resolve<IFileGroupAppService>().GetAllAsync()).Data!;
        // There are still only two groups after two runs, so the second run added none.
        Assert.Equal(["Rapor", "Şablonlar"], groups.Select(g => g.GroupName).Order());
        Assert.Equal("ikinci", groups.Single(g => g.GroupType == "LayoutTemplates").Description);
        // The last progress state reported during the first run is Completed.
        Assert.Equal(SeedDataProgressState.Completed, states[^1]);
    }
}
