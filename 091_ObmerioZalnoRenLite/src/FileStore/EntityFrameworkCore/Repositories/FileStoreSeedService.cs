/*
 * Seeds file groups from the FileGroups.json entry of a data package: either the bundled one under
 * Files/BusinessType beside the program, or a package the caller passes in. Every public SeedAsync
 * overload ends in SeedCoreAsync, which returns at once unless the selected types include
 * "FileGroups". It then reads the seeds, loads the stored groups and adds or updates them one seed
 * at a time, reporting progress through the optional callback. A missing bundled package or an
 * empty seed list reports Skipped; a failed load or any failed write reports Failed; an exception
 * reports Failed and is rethrown.
 */
using System.Text;
using System.Text.Json;
using Microsoft.Extensions.Logging;
using Obmerio.Abstractions.Data;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.Helpers;
using Obmerio.ZalnoRen.Lite.Domain.Shared;
using Obmerio.ZalnoRen.Lite.FileStore.Domain.Entities;
using Obmerio.ZalnoRen.Lite.FileStore.Domain.Repositories;

namespace Obmerio.ZalnoRen.Lite.FileStore.EntityFrameworkCore.Repositories;

/// <summary>
/// Seeds the file groups ("FileGroups.json") from the bundled business data package or from a
/// package the caller supplies. Groups are matched by name ignoring case: missing ones are added,
/// changed ones updated, equal ones left alone.
/// </summary>
public class FileStoreSeedService : IModuleSeedPackageService, IModuleSeedProgressService, IModuleSeedService
{
    private static readonly JsonSerializerOptions JsonSerializerOptions = new() { PropertyNameCaseInsensitive = true };

    private const string DataPackageFileName = "Obmerio.ZalnoRen.Lite.General.Data.zdtx";
    private const string DataType = "FileGroups";

    /// <summary>
    /// Resolved from the host's services on each use rather than kept in a field.
    /// </summary>
    private ILogger logger => HostManager.GetRequiredService<ILoggerFactory>().CreateLogger<FileStoreSeedService>();

    public IReadOnlyList<string> DataTypes { get; } = [DataType];
    public IReadOnlyList<string> PackageDataTypes => DataTypes;

    public Task SeedAsync() => SeedAsync(DataTypes, null);

    public Task SeedAsync(Action<SeedDataProgress>? progress) => SeedAsync(DataTypes, progress);

    public Task SeedAsync(IReadOnlyCollection<string> selectedDataTypes, Action<SeedDataProgress>? progress)
        => SeedCoreAsync(selectedDataTypes, null, progress);

    public Task SeedAsync(IReadOnlyCollection<string> selectedDataTypes, SeedDataPackage package, Action<SeedDataProgress>? progress)
    {
        ArgumentNullException.ThrowIfNull(package);
        ArgumentNullException.ThrowIfNull(package.Files);
        return SeedCoreAsync(selectedDataTypes, package, progress);
    }

    private async Task SeedCoreAsync(IReadOnlyCollection<string> selectedDataTypes, SeedDataPackage? package, Action<SeedDataProgress>? progress)
    {
        ArgumentNullException.ThrowIfNull(selectedDataTypes);
        // The comparison is ordinal, so a selection of "fileGroups" does not run this seeder.
        if (!selectedDataTypes.Contains(DataType, StringComparer.Ordinal))
            return;

        IEnumerable<(string Path, byte[] Content)> packageFiles;
        if (package is null)
        {
            // Without a package the bundled file beside the program is read; a missing file skips.
            var packagePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Files", "BusinessType", DataPackageFileName);
            if (!File.Exists(packagePath))
            {
                progress?.Invoke(new SeedDataProgress(DataType, 0, 0, SeedDataProgressState.Skipped));
                logger.LogWarning("File group seed skipped. Data package not found: {PackagePath}.", packagePath);
                return;
            }
            packageFiles = Extraction.ExtractZip(packagePath);
        }
        else
        {
            packageFiles = package.Files;
        }

        var processed = 0;
        var seeds = new List<FileGroupEntity>();
        try
        {
            // The package name is used only in the error message when FileGroups.json is missing.
            seeds = ReadSeeds(packageFiles, package?.FileName ?? DataPackageFileName);
            if (seeds.Count == 0)
            {
                progress?.Invoke(new SeedDataProgress(DataType, 0, 0, SeedDataProgressState.Skipped));
                return;
            }

            progress?.Invoke(new SeedDataProgress(DataType, 0, seeds.Count, SeedDataProgressState.Running));
            var repository = HostManager.GetRequiredService<IFileGroupRepository>();
            // When the stored groups can't be read, nothing is written: every seed would be added again.
            if (!(await repository.GetAllAsync()).TryGetData(out var existingItems))
            {
                progress?.Invoke(new SeedDataProgress(DataType, 0, seeds.Count, SeedDataProgressState.Failed));
                logger.LogWarning("File group seed skipped. Existing file groups could not be loaded.");
                return;
            }

            var failed = 0;
            foreach (var seed in seeds)
            {
                // The name match ignores case, so a seed named "Images" updates a stored "IMAGES"
                // group; the update leaves the stored name unchanged.
                var existing = existingItems.FirstOrDefault(w => string.Equals(w.GroupName, seed.GroupName, StringComparison.OrdinalIgnoreCase));
                ServiceResponse<FileGroupEntity>? response = null;
                if (existing is null)
                {
                    response = await repository.AddAsync(new FileGroupEntity
                    {
                        GroupName = seed.GroupName,
                        Description = seed.Description,
                        GroupType = seed.GroupType,
                        ReferenceTable = seed.ReferenceTable,
                        IsActive = seed.IsActive
                    });
                    // A created group joins the loaded list, so a later seed with the same name in
                    // any case updates it instead of adding a duplicate.
                    if (response.TryGetData(out var created))
                        existingItems.Add(created);
                }
                else if (existing.Description != seed.Description || existing.GroupType != seed.GroupType
                         || existing.ReferenceTable != seed.ReferenceTable || existing.IsActive != seed.IsActive)
                {
                    existing.Description = seed.Description;
                    existing.GroupType = seed.GroupType;
                    existing.ReferenceTable = seed.ReferenceTable;
                    existing.IsActive = seed.IsActive;
                    response = await repository.UpdateAsync(existing.Id, existing);
                }

                // A null response means the stored group already matched; it counts as neither
                // success nor failure, but it is still counted as processed.
                if (response is { IsSuccess: false })
                    failed++;
                // Reports each seed as it finishes, e.g. 3 of 5, together with that seed's name.
                progress?.Invoke(new SeedDataProgress(DataType, ++processed, seeds.Count, SeedDataProgressState.Running, seed.GroupName));
            }

            // For example, 5 seeds with one failed write end as Failed, with 5 of 5 processed.
            progress?.Invoke(new SeedDataProgress(DataType, processed, seeds.Count, failed == 0 ? SeedDataProgressState.Completed : SeedDataProgressState.Failed));
            logger.LogInformation("File group seed completed. Seeds: {Count}, failed: {FailedCount}.", seeds.Count, failed);
        }
        catch (Exception ex)
        {
            // processed shows how far the loop got before the throw; seeds.Count is 0 if ReadSeeds
            // threw.
            progress?.Invoke(new SeedDataProgress(DataType, processed, seeds.Count, SeedDataProgressState.Failed));
            logger.LogWarning(ex, "File group seed failed.");
            throw;
        }
    }

    private static List<FileGroupEntity> ReadSeeds(IEnumerable<(string Path, byte[] Content)> packageFiles, string packageFileName)
    {
        // Only the file-name part of each path is compared, so the entry may sit in any folder of
        // the package; the first match wins.
        var file = packageFiles.FirstOrDefault(x => string.Equals(Path.GetFileName(x.Path), "FileGroups.json", StringComparison.OrdinalIgnoreCase));
        // FirstOrDefault on a tuple yields a default value with null Content when nothing matches,
        // so a missing file and an empty file both throw.
        if (file.Content is null || file.Content.Length == 0)
            throw new InvalidDataException($"File group seed file was not found in {packageFileName}: FileGroups.json.");

        // Encoding.UTF8.GetString keeps a leading byte order mark as the character U+FEFF, so it
        // is trimmed here before parsing.
        var json = Encoding.UTF8.GetString(file.Content).TrimStart('\uFEFF');
        // A JSON null document deserializes to null and throws; an empty array returns an empty
        // list, which the caller reports as Skipped.
        return JsonSerializer.Deserialize<List<FileGroupEntity>>(json, JsonSerializerOptions)
               ?? throw new InvalidDataException("File group seed file could not be deserialized: FileGroups.json.");
    }
}
