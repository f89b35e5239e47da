/*
 * Tests the first-run setup, login, and the user, permission and options services against migrated
 * hosts. Most tests run on SQLite; one runs on PostgreSQL when ZR_PG is set.
 * FirstRunSeedsOnceAsync is shared by both providers: it migrates, checks that setup is needed,
 * seeds, and then checks that the row counts stay the same on a second start and on a repeated
 * seed. The other tests start from a host that IdentityHost.StartAsync has already migrated and
 * seeded, so the admin user, its permissions, the adjustment record and the setup flag exist
 * before they run.
 */
using System.Net;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Adjustment.Application.Contracts.Adjustments;
using Obmerio.ZalnoRen.Lite.Adjustment.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Identity.Application.Contracts.Common;
using Obmerio.ZalnoRen.Lite.Identity.Application.Contracts.UserPermissions;
using Obmerio.ZalnoRen.Lite.Identity.Application.Contracts.Users;
using Obmerio.ZalnoRen.Lite.Identity.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Startup.Application.Contracts.Startups;
using Obmerio.ZalnoRen.Lite.Stock.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Stock.Domain.Repositories;
using ZalnoRen.Tests.Shared;
using Xunit;

namespace ZalnoRen.Tests.Identity;

[Collection("HostManager")]
public class IdentityTests
{
    /// <summary>
    /// Reads the four tables' row counts into one tuple, so a single Assert.Equal can compare the
    /// state before and after; a failed read leaves Data null and the Count access throws.
    /// </summary>
    private static async Task<(int Users, int Permissions, int Adjustments, int Properties)> CountsAsync(ZalnoRenTestHost host) => (
        (await host.Resolve<IUserRepository>().GetAllAsync()).Data!.Count,
        (await host.Resolve<IUserPermissionRepository>().GetAllAsync()).Data!.Count,
        (await host.Resolve<IAdjustmentRepository>().GetAllAsync()).Data!.Count,
        (await host.Resolve<IAdjustmentPropertyRepository>().GetAllAsync()).Data!.Count);

    private static async Task FirstRunSeedsOnceAsync(ZalnoRenTestHost host)
    {
        var startup = host.Resolve<IStartupAppService>();
        // Migrates without seeding, so the empty database can first be seen to need setup.
        await host.AssertMigratedAsync();
        Assert.True(await startup.IsSetupRequiredAsync());
        // Superset allows the startup service to report more data types than these, but each
        // listed one must be present.
        Assert.Superset(new HashSet<string> { "Users", "UserPermissions", "OrganizationInfo", "Banks", "Provinces", "FileGroups", "Products" }, startup.GetSeedDataTypes().ToHashSet());

        await startup.InitializeAsync();

        Assert.False(await startup.IsSetupRequiredAsync());
        var admin = Assert.Single((await host.Resolve<IUserRepository>().GetAllAsync()).Data!);
        Assert.Equal(("admin", "Active"), (admin.UserName, admin.UserStatu));
        var permissions = (await host.Resolve<IUserPermissionRepository>().GetAllAsync()).Data!;
        // The seed grants the admin 79 permissions, each one allowed.
        Assert.Equal(79, permissions.Count);
        Assert.All(permissions, p => Assert.True(p.UserId == admin.Id && p.IsAllowed));
        var flag = Assert.Single((await host.Resolve<IAdjustmentPropertyRepository>().GetAllAsync()).Data!);
        // The single property has no AdjustmentId and marks the first-run seeding as done; another
        // test shows that a value other than "1" blocks the start.
        Assert.Equal((null, "Startup.InitialSeed.Completed", "1"), (flag.AdjustmentId, flag.Name, flag.Value));
        var counts = await CountsAsync(host);
        // One user, 79 permissions, one adjustment record and one property: the baseline compared
        // after the second start.
        Assert.Equal((1, 79, 1, 1), counts);

        // A second start finds the flag; seeding the same data types again finds what is there.
        await startup.InitializeAsync();
        // Re-running these seed types must not add rows, so each seed finds its data already
        // stored.
        await startup.ExecuteAsync(["Users", "UserPermissions", "OrganizationInfo"], null);
        Assert.Equal(counts, await CountsAsync(host));
    }

    [Fact]
    public async Task First_run_seeds_the_admin_its_permissions_and_the_organization_and_a_second_run_adds_nothing()
    {
        // Uses the variant with the other seed services because the superset check expects their
        // data types.
        using var host = IdentityHost.SqliteWithOtherSeeds();
        await FirstRunSeedsOnceAsync(host);
    }

    [Fact]
    public async Task First_run_on_postgresql_seeds_once()
    {
        using var host = IdentityHost.PostgreSqlWithOtherSeeds();
        // Without ZR_PG there is no PostgreSQL host, and the test ends as passed without running.
        if (host is null) return;
        await FirstRunSeedsOnceAsync(host);
    }

    [Fact]
    public async Task A_stored_setup_flag_other_than_1_stops_the_start_instead_of_seeding_again()
    {
        using var host = await IdentityHost.StartAsync(IdentityHost.Sqlite());
        var properties = host.Resolve<IAdjustmentPropertyRepository>();
        var flag = Assert.Single((await properties.GetAllAsync()).Data!);
        // Any value other than "1" counts as a changed flag; InitializeAsync must throw
        // InvalidOperationException rather than seed a second time.
        flag.Value = "0";
        Assert.True((await properties.UpdateAsync(flag.Id, flag)).IsSuccess);

        await Assert.ThrowsAsync<InvalidOperationException>(() => host.Resolve<IStartupAppService>().InitializeAsync());
    }

    [Fact]
    public async Task Login_accepts_the_seeded_admin_password_and_refuses_a_wrong_an_empty_or_a_passive_one()
    {
        using var host = await IdentityHost.StartAsync(IdentityHost.Sqlite());
        var users = host.Resolve<IUserAppService>();
        // Reduces each login to the response's Data flag for the given password.
        async Task<bool> Login(string password) => (await users.AuthenticateUserAsync(new NetworkCredential("admin", password))).Data;

        Assert.True(await Login("1"));
        Assert.False(await Login("2"));
        Assert.False(await Login(""));

        var admin = (await users.GetByUserNameAsync("admin")).Data!;
        // The update input is built from the stored user through ToModel, and only its status is
        // then set to passive.
        var passive = admin.ToModel(new UpdateUserInput());
        passive.UserStatu = UserStatuManager.Passive;
        Assert.True((await users.UpdateAsync(admin.Id, passive)).IsSuccess);
        // The right password is refused once the user is passive.
        Assert.False(await Login("1"));
    }

    [Fact]
    public async Task Users_are_created_edited_listed_and_deleted_a_blank_password_a_taken_name_or_a_user_on_stock_documents_is_refused_and_a_granted_permission_reads_back()
    {
        using var host = await IdentityHost.StartAsync(IdentityHost.SqliteWithStock());
        var users = host.Resolve<IUserAppService>();

        // This user keeps its id for the edit, the permission and the delete below.
        var created = await users.AddAsync(new CreateUserInput { UserName = "kasa", Password = "7", FullName = "Kasa 1" });
        Assert.True(created.IsSuccess, created.Exception?.ToString());
        var id = created.Data!.Id;
        var blank = await users.AddAsync(new CreateUserInput { UserName = "bos", Password = " " });
        // A password of only whitespace is refused: MessageKey gives the rule and Message names
        // the field.
        Assert.Equal((false, "FieldCantBeNullOrEmpty", "Password"), (blank.IsSuccess, blank.MessageKey, blank.Message));
        // A second add dialog (its own service and context) for a name already taken.
        Assert.False((await host.Resolve<IUserAppService>().AddAsync(new CreateUserInput { UserName = "kasa", Password = "8" })).IsSuccess);

        var edit = (await users.GetByIdAsync(id)).Data!.ToModel(new UpdateUserInput());
        edit.FullName = "Kasa 2";
        Assert.True((await users.UpdateAsync(id, edit)).IsSuccess);
        var list = (await users.GetAllAsync()).Data!;
        // Order() sorts the names, so the check does not depend on the list's order.
        Assert.Equal(["admin", "kasa"], list.Select(u => u.UserName).Order());
        Assert.Equal("Kasa 2", list.Single(u => u.Id == id).FullName);
        // The new user can log in with the password it was created with.
        Assert.True(await users.AuthenticateUserAsync(new NetworkCredential("kasa", "7")) is { Data: true });

        var permissions = host.Resolve<IUserPermissionAppService>();
        Assert.True((await permissions.AddAsync(new CreateUserPermissionInput { UserId = id, Name = "Products", IsAllowed = true })).IsSuccess);
        // The permission is read back by filtering on the user's id; Assert.Single also proves no
        // duplicate was added.
        var granted = Assert.Single((await permissions.GetListAsync(p => p.UserId == id)).Data!);
        Assert.Equal(("Products", true), (granted.Name, granted.IsAllowed));

        // A user named on a stock document stays; the others go with their permissions.
        var customer = (await host.Resolve<ICustomerRepository>().AddAsync(new CustomerEntity { CustomerCode = "C1", CustomerName = "Ayşe" })).Data!;
        // The document names the admin through UserName; its CustomerId needs a real customer row,
        // which is made first.
        var document = await host.Resolve<IStockTransactionRepository>().AddAsync(new StockTransactionEntity { ReceiptType = "SalesInvoice", CustomerId = customer.Id, UserName = "admin" });
        Assert.True(document.IsSuccess, document.Exception?.ToString());
        var admin = (await users.GetByUserNameAsync("admin")).Data!;
        var refused = await users.DeleteAsync(admin.Id);
        // Deleting the admin is refused with this message because a stock document names it.
        Assert.Equal((false, "RecordCantBeDeletedBecauseAssociatedRecordsExistMessage"), (refused.IsSuccess, refused.Message));
        // The second user is named on no document, so it can be deleted.
        Assert.True((await users.DeleteAsync(id)).IsSuccess);
        Assert.Equal(["admin"], (await users.GetAllAsync()).Data!.Select(u => u.UserName));
        // Its permissions went with it, read here through a newly resolved service.
        Assert.Empty((await host.Resolve<IUserPermissionAppService>().GetListAsync(p => p.UserId == id)).Data!);
    }

    [Fact]
    public async Task An_option_saved_through_the_options_services_reads_back_as_ApplicationSettings_LoadData_reads_it()
    {
        using var host = await IdentityHost.StartAsync(IdentityHost.Sqlite());
        var adjustments = host.Resolve<IAdjustmentAppService>();
        // Resolves the property service registered under this key rather than the default
        // registration.
        var options = HostManager.GetRequiredService<IGenericPropertyService>("EfAdjustmentPropertyRepository");

        // As EditOptionsViewModel.OnSave: the record, then each options page's upsert (MainOptionsViewModel).
        var record = (await adjustments.GetAllAsync()).Data!.Single();
        var input = record.ToModel(new UpdateAdjustmentInput());
        input.CompanyName = "Zalno Ltd";
        Assert.True((await adjustments.UpdateAsync(record.Id, input)).IsSuccess);
        GenericPropertyItem Currency(Guid id, string value) => new() { Id = id, MasterId = record.Id, Name = "Main_CurrencyType", Value = value };
        // Guid.Empty as the id makes the upsert insert a new row.
        Assert.True((await options.UpsertItemsAsync([Currency(Guid.Empty, "USD")])).IsSuccess);
        // Saved again after the screen reloaded it: the loaded row is updated, not added twice.
        var loaded = Assert.Single((await options.GetItemListAsync(record.Id)).Data!);
        // The loaded row's id makes this upsert update that row, which the single EUR value below
        // confirms.
        Assert.True((await options.UpsertItemsAsync([Currency(loaded.Id, "EUR")])).IsSuccess);

        // As ApplicationSettings.LoadData reads them: the first record, then its properties by name.
        var adjustment = (await host.Resolve<IAdjustmentAppService>().GetAllAsync()).Data!.FirstOrDefault();
        Assert.Equal("Zalno Ltd", adjustment!.CompanyName);
        var properties = (await host.Resolve<IAdjustmentPropertyRepository>().GetPropertiesAsync(adjustment.Id)).Data!;
        Assert.Equal(["Main_CurrencyType=EUR"], properties.Select(p => $"{p.Name}={p.Value}"));
    }
}
