/*
 * Seeds customer groups from a JSON file inside a data package. The package is either a zip read
 * from the application folder or files passed in by the caller. Every public SeedAsync overload
 * ends in SeedCoreAsync, which runs only when "CustomerGroups" is selected and wraps
 * SeedCustomerGroupsAsync, so an exception first reports the last progress as Failed and is then
 * rethrown. The seeding step matches each seed to a stored group by name, ignoring case. It adds
 * groups that are missing, updates only the active flag of changed ones, and reports progress
 * after every item. Services and loggers are resolved through HostManager each time they are used.
 */
using System.Text;
using System.Text.Json;
using Microsoft.Extensions.Logging;
using Obmerio.Abstractions.Data;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.Helpers;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Domain.Shared;

namespace Obmerio.ZalnoRen.Lite.Customer.EntityFrameworkCore.Repositories;

public class CustomerSeedService : IModuleSeedPackageService
{
    /// <summary>
    /// Looked for under Files/BusinessType in the application base directory when no package is
    /// passed, and named in error messages when a package has no name of its own.
    /// </summary>
    private const string DataPackageFileName = "Obmerio.ZalnoRen.Lite.General.Data.zdtx";

    /// <summary>
    /// JSON keys that differ from the entity's property names only in case still bind.
    /// </summary>
    private static readonly JsonSerializerOptions JsonSerializerOptions = new()
    {
        PropertyNameCaseInsensitive = true
    };

    /// <summary>
    /// Evaluated on every access, so HostManager must be ready before the first log line; the
    /// logger property also builds a new logger each time.
    /// </summary>
    private ILoggerFactory loggerFactory =>
        HostManager.GetRequiredService<ILoggerFactory>();

    private ILogger logger => loggerFactory.CreateLogger<CustomerSeedService>();

    public CustomerSeedService()
    {
    }

    /// <summary>
    /// SeedCoreAsync checks only DataTypes[0], so another entry added here would not be seeded
    /// without more code.
    /// </summary>
    public IReadOnlyList<string> DataTypes { get; } =
    [
        "CustomerGroups"
    ];

    public IReadOnlyList<string> PackageDataTypes => DataTypes;

    public Task SeedAsync() => SeedAsync(DataTypes, null);

    public Task SeedAsync(Action<SeedDataProgress>? progress) => SeedAsync(DataTypes, progress);

    public Task SeedAsync(IReadOnlyCollection<string> selectedDataTypes, Action<SeedDataProgress>? progress) => SeedCoreAsync(selectedDataTypes, progress);

    /// <summary>
    /// Checks the package and its file list up front, so a bad package throws before any progress
    /// is reported.
    /// </summary>
    public Task SeedAsync(IReadOnlyCollection<string> selectedDataTypes, SeedDataPackage package, Action<SeedDataProgress>? progress)
    {
        ArgumentNullException.ThrowIfNull(selectedDataTypes);
        ArgumentNullException.ThrowIfNull(package);
        ArgumentNullException.ThrowIfNull(package.Files);

        return SeedCoreAsync(selectedDataTypes, progress, package);
    }

    private async Task SeedCoreAsync(IReadOnlyCollection<string> selectedDataTypes, Action<SeedDataProgress>? progress, SeedDataPackage? package = null)
    {
        ArgumentNullException.ThrowIfNull(selectedDataTypes);

        // If the selection lacks this entry, the call returns with nothing seeded and no progress
        // reported.
        if (!selectedDataTypes.Contains(DataTypes[0]))
        {
            return;
        }

        var latestProgress = new SeedDataProgress("CustomerGroups", 0, 0, SeedDataProgressState.Started);

        try
        {
            // Keeping the latest update lets the catch block report Failed with the counts reached
            // so far, for example 3 of 10.
            await SeedCustomerGroupsAsync(update =>
            {
                latestProgress = update;
                progress?.Invoke(update);
            }, package);
        }
        catch (Exception ex)
        {
            // The with expression copies the last update and changes only its State; the bare
            // throw keeps the original stack trace.
            progress?.Invoke(latestProgress with { State = SeedDataProgressState.Failed });
            logger.LogWarning(ex, "Customer seed failed.");
            throw;
        }
    }

    private async Task SeedCustomerGroupsAsync(Action<SeedDataProgress>? progress, SeedDataPackage? package)
    {
        progress?.Invoke(new SeedDataProgress("CustomerGroups", 0, 0, SeedDataProgressState.Started));

        IEnumerable<(string Path, byte[] Content)> packageFiles;
        if (package is null)
        {
            var packagePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Files", "BusinessType", DataPackageFileName);
            if (!File.Exists(packagePath))
            {
                logger.LogWarning("Customer seed skipped. Data package not found: {PackagePath}.", packagePath);
                progress?.Invoke(new SeedDataProgress("CustomerGroups", 0, 0, SeedDataProgressState.Skipped));
                return;
            }

            progress?.Invoke(new SeedDataProgress("CustomerGroups", 0, 0, SeedDataProgressState.Started));
            packageFiles = Extraction.ExtractZip(packagePath);
        }
        else
        {
            progress?.Invoke(new SeedDataProgress("CustomerGroups", 0, 0, SeedDataProgressState.Started));
            packageFiles = package.Files;
        }

        // A missing or empty CustomerGroups.json throws here, which SeedCoreAsync reports as
        // Failed; a JSON file holding an empty array leads to the Skipped branch instead.
        var seeds = DeserializePackageFile<List<CustomerGroupEntity>>(packageFiles, "CustomerGroups.json", package?.FileName ?? DataPackageFileName);
        if (seeds.Count == 0)
        {
            progress?.Invoke(new SeedDataProgress("CustomerGroups", 0, 0, SeedDataProgressState.Skipped));
            return;
        }

        var processedCount = 0;
        progress?.Invoke(new SeedDataProgress("CustomerGroups", processedCount, seeds.Count, SeedDataProgressState.Started));

        var repository = HostManager.GetRequiredService<ICustomerGroupRepository>();
        // When existing groups cannot be loaded, Failed is reported but nothing is thrown, so
        // callers learn of it only through progress.
        if (!(await repository.GetAllAsync()).TryGetData(out var existing))
        {
            logger.LogWarning("Customer seed skipped. Existing customer groups could not be loaded.");
            progress?.Invoke(new SeedDataProgress("CustomerGroups", processedCount, seeds.Count, SeedDataProgressState.Failed));
            return;
        }

        var addedCount = 0;
        var updatedCount = 0;
        var skippedCount = 0;
        var failedCount = 0;

        foreach (var seed in seeds)
        {
            // Each seed scans the whole list; "VIP" and "vip" count as the same group.
            var existingGroup = existing.FirstOrDefault(w =>
                string.Equals(w.GroupName, seed.GroupName, StringComparison.OrdinalIgnoreCase));

            if (existingGroup is not null)
            {
                // Only IsActive is compared and copied; other fields of an existing group are left
                // as they are.
                if (existingGroup.IsActive == seed.IsActive)
                {
                    skippedCount++;
                    processedCount++;
                    progress?.Invoke(new SeedDataProgress("CustomerGroups", processedCount, seeds.Count, SeedDataProgressState.Started, seed.GroupName));
                    continue;
                }

                existingGroup.IsActive = seed.IsActive;
                var updated = await repository.UpdateAsync(existingGroup.Id, existingGroup);
                if (updated.IsSuccess)
                {
                    updatedCount++;
                }
                else
                {
                    failedCount++;
                }

                processedCount++;
                progress?.Invoke(new SeedDataProgress("CustomerGroups", processedCount, seeds.Count, SeedDataProgressState.Started, seed.GroupName));
                continue;
            }

            var created = await repository.AddAsync(new CustomerGroupEntity
            {
                GroupName = seed.GroupName,
                IsActive = seed.IsActive
            });

            if (created.TryGetData(out var createdEntity))
            {
                // Adding the new entity to the loaded list makes a later seed with the same name
                // in another case count as existing rather than being added twice.
                existing.Add(createdEntity);
                addedCount++;
            }
            else
            {
                failedCount++;
            }

            processedCount++;
            progress?.Invoke(new SeedDataProgress("CustomerGroups", processedCount, seeds.Count, SeedDataProgressState.Started, seed.GroupName));
        }

        // One failed add or update, for example 1 of 10, makes the final state Failed, although
        // the loop still processes every seed.
        progress?.Invoke(new SeedDataProgress("CustomerGroups", processedCount, seeds.Count, failedCount == 0 ? SeedDataProgressState.Completed : SeedDataProgressState.Failed));
        logger.LogInformation("Customer group seed completed. Added: {AddedCount}, updated: {UpdatedCount}, skipped: {SkippedCount}, failed: {FailedCount}.", addedCount, updatedCount, skippedCount, failedCount);
    }

    private static T DeserializePackageFile<T>(IEnumerable<(string Path, byte[] Content)> packageFiles, string fileName, string packageFileName)
    {
        // Compares only the file name, ignoring folders and case, and takes the first match.
        var file = packageFiles.FirstOrDefault(w => string.Equals(Path.GetFileName(w.Path), fileName, StringComparison.OrdinalIgnoreCase));
        // With no match, FirstOrDefault yields a default tuple whose Content is null, so this test
        // covers both a missing file and an empty one.
        if (file.Content is null || file.Content.Length == 0)
        {
            throw new InvalidDataException($"Customer seed file was not found in {packageFileName}: {fileName}.");
        }

        // GetString keeps a leading byte order mark, so it is trimmed before parsing.
        var json = Encoding.UTF8.GetString(file.Content).TrimStart('\uFEFF');
        var deserialized = JsonSerializer.Deserialize<T>(json, JsonSerializerOptions);
        // A file holding the JSON literal null deserializes to null and is rejected here.
        if (deserialized is null)
        {
            throw new InvalidDataException($"Customer seed file could not be deserialized: {fileName}.");
        }

        return deserialized;
    }
}
