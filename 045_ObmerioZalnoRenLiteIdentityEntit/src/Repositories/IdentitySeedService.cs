/*
 * Seeds identity data for two selectable data types, "Users" and "UserPermissions": it makes sure
 * a user named admin exists and that this user holds an allowed permission row for each name in a
 * fixed list. The public SeedAsync overloads all reach one entry point that wraps SeedCoreAsync
 * and records the latest progress for each resource key. If an exception escapes, any resource
 * still NotStarted or InProgress is reported as Failed, a warning is logged and the exception is
 * rethrown. SeedCoreAsync resolves its repositories from HostManager at call time, loads users,
 * finds or creates admin, then adds missing permissions or re-enables disallowed ones, reporting
 * progress after each name. Repository failures are reported as Failed progress and warnings
 * rather than thrown.
 */
using Microsoft.Extensions.Logging;
using Obmerio.Abstractions.Data;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Domain.Shared;
using Obmerio.ZalnoRen.Lite.Identity.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Identity.Domain.Repositories;

namespace Obmerio.ZalnoRen.Lite.Identity.EntityFrameworkCore.Repositories;

public class IdentitySeedService : IModuleSeedProgressService
{
    /// <summary>
    /// Looked up from HostManager on every read rather than cached in a field.
    /// </summary>
    private ILoggerFactory loggerFactory => HostManager.GetRequiredService<ILoggerFactory>();

    /// <summary>
    /// Creates a new logger, categorized by this class, each time it is read.
    /// </summary>
    private ILogger logger => loggerFactory.CreateLogger<IdentitySeedService>();

    public Task SeedAsync() => SeedAsync(null);

    /// <summary>
    /// Passing DataTypes selects both "Users" and "UserPermissions".
    /// </summary>
    public Task SeedAsync(Action<SeedDataProgress>? progress) => SeedAsync(DataTypes, progress);

    public async Task SeedAsync(
               IReadOnlyCollection<string> selectedDataTypes,
               Action<SeedDataProgress>? progress)
    {
        // A null selection throws, but an empty collection is accepted and makes SeedCoreAsync
        // return without reporting any progress.
        ArgumentNullException.ThrowIfNull(selectedDataTypes);
        // Keyed by ResourceKey, so only the newest update per resource is kept; after Users
        // Completed and UserPermissions InProgress at 5 of N, it holds exactly those two.
        Dictionary<string, SeedDataProgress> latestProgress = new();

        try
        {
            // The wrapper records each update before forwarding it, so the catch block knows each
            // resource's last state.
            await SeedCoreAsync(selectedDataTypes, update =>
            {
                latestProgress[update.ResourceKey] = update;
                progress?.Invoke(update);
            });
        }
        catch (Exception ex)
        {
            // Re-sends unfinished resources as Failed with their last counts, e.g. UserPermissions
            // InProgress at 5 of N becomes Failed at 5 of N; Completed or already Failed entries
            // are not sent again.
            foreach (var update in latestProgress.Values)
            {
                if (update.State is SeedDataProgressState.NotStarted
                    or SeedDataProgressState.InProgress)
                {
                    progress?.Invoke(update with { State = SeedDataProgressState.Failed });
                }
            }

            logger.LogWarning(ex, "Identity seed failed.");
            throw;
        }
    }

    private async Task SeedCoreAsync(
               IReadOnlyCollection<string> selectedDataTypes,
               Action<SeedDataProgress>? progress)
    {
        // Ordinal matching is case-sensitive, so "users" selects nothing.
        var seedUsers = selectedDataTypes.Contains("Users", StringComparer.Ordinal);
        var seedPermissions = selectedDataTypes.Contains("UserPermissions", StringComparer.Ordinal);

        if (!seedUsers && !seedPermissions)
        {
            return;
        }

        // Its Length is the total reported for UserPermissions, and its order is the order in
        // which permissions are processed.
        var permissionNames = new[]
        {
            "Adjustments",
            "Tools",
            "Products",
            "ProductBrands",
            "ProductGroups",
            "CustomerGroups",
            "Customers",
            "CustomerTransactions",
            "Users",
            "CaseDefinitions",
            "CaseTransactions",
            "RollbackInstallmentCollection",
            "RetailSales",
            "Invoices",
            "InvoiceDetails",
            "StockStatus",
            "SalesReports",
            "Reminders",
            "Notes",
            "Contacts",
            "Upgrade",
            "AddInvoice",
            "EditInvoice",
            "DeleteInvoice",
            "PrintInvoice",
            "DeleteRow",
            "ModifyPrice",
            "ApplyDiscount",
            "Price1Price2",
            "Layouts",
            "LayoutManagement",
            "Migrations",
            "CaseTransactionGroups",
            "Files",
            "FileGroups",
            "Translations",
            "ZReports",
            "Analyzes",
            "AnalyzeProductGroupSales",
            "AnalyzeProductGroupBusinessAmountTotals",
            "AnalyzeProductBrandSales",
            "AnalyzeProductBrandBusinessAmountTotals",
            "AnalyzeCaseActions",
            "AnalyzeProductSales",
            "AnalyzeCustomerTotals",
            "AnalyzeBusinessTotals",
            "AnalyzeBankTransactions",
            "AnalyzeBankAccountBalances",
            "AnalyzeInstallmentCollectionAnalysis",
            "AnalyzeSalesTrendAnalysis",
            "AnalyzeSalesReportAnalysis",
            "AnalyzePurchaseReportAnalysis",
            "AnalyzeProductProfitMarginAnalysis",
            "InstallmentPlans",
            "AddInstallment",
            "EditInstallment",
            "DeleteInstallment",
            "DuplicateInstallment",
            "InstallmentRules",
            "InstallmentRuleOptions",
            "InstallmentPlanRevisions",
            "Campaigns",
            "CampaignStandardList",
            "Banks",
            "BankBranches",
            "BankAccounts",
            "BankTransactions",
            "BankTransfers",
            "ReconcileBankTransaction",
            "CancelBankTransaction",
            "ReverseBankTransaction",
            "CancelBankTransfer",
            "ReverseBankTransfer",
            "Provinces",
            "Districts",
            "WarehouseDefinitions",
            "StockDocuments",
            "WarehouseStockBalance",
            "WarehouseTransferHistory"
        };

        // Users has a total of 1, the single admin account; UserPermissions stays NotStarted until
        // admin is known to exist.
        if (seedUsers)
        {
            progress?.Invoke(new SeedDataProgress(
                "Users",
                0,
                1,
                SeedDataProgressState.InProgress));
        }

        if (seedPermissions)
        {
            progress?.Invoke(new SeedDataProgress(
                "UserPermissions",
                0,
                permissionNames.Length,
                SeedDataProgressState.NotStarted));
        }

        var userRepository =
            HostManager.GetRequiredService<IUserRepository>();

        // All users are loaded and admin is searched for in memory.
        var usersResponse = await userRepository.GetAllAsync();

        // If users cannot be loaded, every selected resource is reported Failed and the method
        // returns without throwing.
        if (!usersResponse.TryGetData(out var users))
        {
            if (seedUsers)
            {
                progress?.Invoke(new SeedDataProgress(
                    "Users",
                    0,
                    1,
                    SeedDataProgressState.Failed));
            }

            if (seedPermissions)
            {
                progress?.Invoke(new SeedDataProgress(
                    "UserPermissions",
                    0,
                    permissionNames.Length,
                    SeedDataProgressState.Failed));
            }

            logger.LogWarning(
                "Identity seed skipped. Existing users could not be loaded.");
            return;
        }

        // Matching ignores case, so an existing "Admin" counts as the admin user.
        var adminUser = users.FirstOrDefault(w =>
            string.Equals(
                w.UserName,
                "admin",
                StringComparison.OrdinalIgnoreCase));

        // An existing admin is reused unchanged, and Users completes at 1 of 1 with its stored
        // name.
        if (adminUser is not null)
        {
            if (seedUsers)
            {
                progress?.Invoke(new SeedDataProgress(
                    "Users",
                    1,
                    1,
                    SeedDataProgressState.Completed,
                    adminUser.UserName));
            }
        }
        else
        {
            // Permission rows need the admin's Id; with no admin and no user creation selected,
            // only the permission resource can be failed.
            if (!seedUsers)
            {
                progress?.Invoke(new SeedDataProgress(
                    "UserPermissions",
                    0,
                    permissionNames.Length,
                    SeedDataProgressState.Failed));

                logger.LogWarning(
                    "Identity permission seed failed. Admin user does not exist; user creation was not selected.");
                return;
            }

            // Reached only when "Users" is selected and no admin exists.
            UserEntity adminUserToAdd = new()
            {
                UserName = "admin",
                Password = "1",
                FullName = "admin",
                UserStatu = "Active",
                LastLoginDate = null
            };

            var addedUserResponse =
                await userRepository.AddAsync(adminUserToAdd);

            // On success adminUser is reassigned to the returned entity, whose Id is later used
            // for permission rows.
            if (!addedUserResponse.TryGetData(out adminUser))
            {
                // Reports Users as Failed, and UserPermissions too when selected, because no admin
                // Id is available.
                progress?.Invoke(new SeedDataProgress(
                    "Users",
                    1,
                    1,
                    SeedDataProgressState.Failed,
                    adminUserToAdd.UserName));

                if (seedPermissions)
                {
                    progress?.Invoke(new SeedDataProgress(
                        "UserPermissions",
                        0,
                        permissionNames.Length,
                        SeedDataProgressState.Failed));
                }

                logger.LogWarning(
                    "Identity seed failed. Admin user could not be created.");
                return;
            }

            progress?.Invoke(new SeedDataProgress(
                "Users",
                1,
                1,
                SeedDataProgressState.Completed,
                adminUserToAdd.UserName));
        }

        // When only "Users" was selected, the work ends once admin exists.
        if (!seedPermissions)
        {
            return;
        }

        progress?.Invoke(new SeedDataProgress(
            "UserPermissions",
            0,
            permissionNames.Length,
            SeedDataProgressState.InProgress));

        var userPermissionRepository =
            HostManager.GetRequiredService<IUserPermissionRepository>();

        var permissionsResponse =
            await userPermissionRepository.GetAllAsync();

        // Permissions for all users are loaded, then filtered in memory to the admin's Id.
        if (!permissionsResponse.TryGetData(
            out List<UserPermissionEntity>? permissions))
        {
            progress?.Invoke(new SeedDataProgress(
                "UserPermissions",
                0,
                permissionNames.Length,
                SeedDataProgressState.Failed));
            logger.LogWarning(
                "Identity permission seed failed. Existing permissions could not be loaded.");
            return;
        }

        List<UserPermissionEntity> adminPermissions = permissions
            .Where(w => w.UserId == adminUser.Id)
            .ToList();

        // A case-insensitive set, so a stored "tools" row counts as the "Tools" permission.
        var existingPermissionNames = adminPermissions
            .Select(w => w.Name)
            .ToHashSet(StringComparer.OrdinalIgnoreCase);

        // processed counts names rather than rows, so it ends at permissionNames.Length.
        var processed = 0;
        var added = 0;
        var updated = 0;
        var failed = 0;

        foreach (var permissionName in permissionNames)
        {
            // A missing name gets a new row that is allowed from the start.
            if (!existingPermissionNames.Contains(permissionName))
            {
                var addedPermissionResponse =
                    await userPermissionRepository.AddAsync(
                        new UserPermissionEntity()
                        {
                            UserId = adminUser.Id,
                            Name = permissionName,
                            IsAllowed = true
                        });

                if (addedPermissionResponse.TryEnsureSuccess())
                {
                    added++;
                    // Keeps the set in step with the rows now stored.
                    existingPermissionNames.Add(permissionName);
                }
                else
                {
                    failed++;
                    logger.LogWarning(
                        "Identity permission seed failed. UserId: {UserId}, permission: {PermissionName}.",
                        adminUser.Id,
                        permissionName);
                }
            }
            else
            {
                // Every existing row with this name, compared without case, that is disallowed is
                // switched to allowed and saved one by one; already allowed rows cause no writes,
                // so a rerun on a fully seeded admin only reads.
                foreach (UserPermissionEntity permission in
                    adminPermissions.Where(w =>
                        string.Equals(
                            w.Name,
                            permissionName,
                            StringComparison.OrdinalIgnoreCase)
                        && !w.IsAllowed))
                {
                    // Set on the in-memory entity before the update call, so a failed update
                    // leaves it true in memory while the failure is counted.
                    permission.IsAllowed = true;

                    var updateResponse =
                        await userPermissionRepository.UpdateAsync(
                            permission.Id,
                            permission);

                    if (updateResponse.TryEnsureSuccess())
                    {
                        updated++;
                    }
                    else
                    {
                        failed++;
                        logger.LogWarning(
                            "Identity permission update failed. UserId: {UserId}, permission: {PermissionName}.",
                            adminUser.Id,
                            permissionName);
                    }
                }
            }

            // Advances once per name whatever the outcome; after the third name the progress shows
            // 3 of N.
            processed++;
            progress?.Invoke(new SeedDataProgress(
                "UserPermissions",
                processed,
                permissionNames.Length,
                SeedDataProgressState.InProgress,
                permissionName));
        }

        // A single failed add or update marks the whole resource Failed, even though processed
        // equals the total.
        progress?.Invoke(new SeedDataProgress(
            "UserPermissions",
            processed,
            permissionNames.Length,
            failed > 0
                ? SeedDataProgressState.Failed
                : SeedDataProgressState.Completed));

        logger.LogInformation(
            "Identity seed completed. UserId: {UserId}, processed permissions: {ProcessedCount}, added: {AddedCount}, updated: {UpdatedCount}, failed: {FailedCount}.",
            adminUser.Id,
            processed,
            added,
            updated,
            failed);
    }

    /// <summary>
    /// The default selection for the overloads without a list; its keys are the same strings
    /// SeedCoreAsync checks with ordinal matching.
    /// </summary>
    public IReadOnlyList<string> DataTypes { get; } = new[]
    {
        "Users",
        "UserPermissions"
    };
}
