/*
 * Loads the Case module's seed data, case definitions and case transaction groups, from JSON files
 * inside a data package and reconciles them with the records already stored. Existing records are
 * updated when they differ, skipped when they match, and missing ones are added. Every public
 * SeedAsync overload funnels into SeedCoreAsync. SeedCoreAsync remembers the latest progress per
 * resource so that, if seeding throws, unfinished resources are reported as Failed before the
 * exception is rethrown. Each per-type method loads its file, fetches all existing records once,
 * walks the seeds in order with a progress update per item, and ends with Success or Failed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Obmerio.Abstractions.Data;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Case.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Case.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Domain.Shared;

namespace Obmerio.ZalnoRen.Lite.Case.EntityFrameworkCore.Repositories;

/// <summary>
/// Case modülüne özel tohum verilerini yükler.
/// </summary>
public partial class CaseSeedService : IModuleSeedPackageService, IModuleSeedProgressService, IModuleSeedService
{
    /// <summary>
    /// Property names are matched case-insensitively, so JSON keys such as "code" or "Code" both
    /// bind to the entity's Code property.
    /// </summary>
    private static readonly JsonSerializerOptions JsonSerializerOptions = new()
    {
        PropertyNameCaseInsensitive = true
    };

    private const string DataPackageFileName = "Obmerio.ZalnoRen.Lite.General.Data.zdtx";

    /// <summary>
    /// Both properties are expression-bodied, so each use of logger resolves the factory again and
    /// creates a new logger instance.
    /// </summary>
    private ILoggerFactory loggerFactory => HostManager.GetRequiredService<ILoggerFactory>();
    private ILogger logger => loggerFactory.CreateLogger<CaseSeedService>();

    /// <summary>
    /// Case modülüne ait veri türleri.
    /// </summary>
    public IReadOnlyList<string> DataTypes { get; } =
    [
        "CaseDefinitions",
        "CaseTransactionGroups"
    ];

    /// <summary>
    /// Desktop paket ön izlemesinde gösterilecek veri türleri.
    /// </summary>
    public IReadOnlyList<string> PackageDataTypes => DataTypes;

    /// <summary>
    /// Case modülüne bağlı tüm tohum verilerini yükler.
    /// </summary>
    public Task SeedAsync() => SeedAsync(DataTypes, null);

    /// <summary>
    /// Case modülüne ait tüm tohum verilerini ilerleme bilgisiyle yükler.
    /// </summary>
    /// <param name="progress">Veri yükleme ilerleme bilgisi.</param>
    public Task SeedAsync(Action<SeedDataProgress>? progress) => SeedAsync(DataTypes, progress);

    /// <summary>
    /// Seçili Case tohum verilerini ilerleme bilgisiyle yükler.
    /// </summary>
    /// <param name="selectedDataTypes">Yüklenecek veri türleri.</param>
    /// <param name="progress">Veri yükleme ilerleme bilgisi.</param>
    public Task SeedAsync(
        IReadOnlyCollection<string> selectedDataTypes,
        Action<SeedDataProgress>? progress)
        => SeedCoreAsync(selectedDataTypes, progress, null);

    /// <summary>
    /// Paketten okunmuş, Case modüllerine ait dosyaları yükler.
    /// </summary>
    /// <param name="selectedDataTypes">Yüklenecek veri türleri.</param>
    /// <param name="package">Server veri paketi.</param>
    /// <param name="progress">Veri yükleme ilerleme bilgisi.</param>
    public Task SeedAsync(
        IReadOnlyCollection<string> selectedDataTypes,
        SeedDataPackage package,
        Action<SeedDataProgress>? progress)
    {
        // These checks run before any task is created, because this overload is not async; a null
        // package therefore throws directly from the call instead of inside the returned task.
        ArgumentNullException.ThrowIfNull(selectedDataTypes);
        ArgumentNullException.ThrowIfNull(package);
        ArgumentNullException.ThrowIfNull(package.Files);

        return SeedCoreAsync(selectedDataTypes, progress, package);
    }

    private async Task SeedCoreAsync(
        IReadOnlyCollection<string> selectedDataTypes,
        Action<SeedDataProgress>? progress,
        SeedDataPackage? package)
    {
        // SeedCoreAsync is async, so this failure reaches the caller through the returned task,
        // not as an immediate throw.
        ArgumentNullException.ThrowIfNull(selectedDataTypes);

        // Keyed by ResourceKey, so only the most recent update for each resource is kept.
        var latestProgress = new Dictionary<string, SeedDataProgress>();

        try
        {
            await SeedSelectedAsync(selectedDataTypes, update =>
            {
                // The update is stored before the caller's callback runs, so it is kept even if
                // that callback throws.
                latestProgress[update.ResourceKey] = update;
                progress?.Invoke(update);
            }, package);
        }
        catch (Exception ex)
        {
            foreach (var item in latestProgress.Values)
            {
                // Success, Skipped and Failed entries are left alone. For example, CaseDefinitions
                // last seen as Running 3/10 is re-reported as Failed 3/10, and the with-copy keeps
                // its counts.
                if (item.State is SeedDataProgressState.Pending or SeedDataProgressState.Running)
                {
                    progress?.Invoke(item with { State = SeedDataProgressState.Failed });
                }
            }

            logger.LogWarning(ex, "Case seed failed.");
            // A bare throw rethrows the original exception with its stack trace, after the warning
            // has been logged.
            throw;
        }
    }

    private async Task SeedCaseDefinitionsAsync(IEnumerable<(string FileName, byte[] Bytes)> packageFiles, Action<SeedDataProgress>? progress, string packageFileName)
    {
        // A missing or empty file makes this throw InvalidDataException; a file holding "[]" gives
        // zero seeds and takes the Skipped path below.
        var seeds = DeserializePackageFile<List<CaseDefinitionEntity>>(packageFiles, "CaseDefinitions.json", packageFileName);

        if (seeds.Count == 0)
        {
            // Skipped is reported with 0 of 0, so a listener sees the resource finish without any
            // items.
            progress?.Invoke(new SeedDataProgress("CaseDefinitions", 0, 0, SeedDataProgressState.Skipped));
            return;
        }

        var processed = 0;
        progress?.Invoke(new SeedDataProgress(
            "CaseDefinitions",
            processed,
            seeds.Count,
            SeedDataProgressState.Running));

        var repository = HostManager.GetRequiredService<ICaseDefinitionRepository>();
        // All existing definitions are loaded once; each seed is then matched in memory instead of
        // by one query per seed.
        var existingResponse = await repository.GetAllAsync();

        // A failed load reports Failed and returns without throwing, so SeedCoreAsync's catch
        // block does not run for this case.
        if (!existingResponse.TryGetData(out var existingItems))
        {
            logger.LogWarning("Case seed skipped. Existing case definitions could not be loaded.");
            progress?.Invoke(new SeedDataProgress(
                "CaseDefinitions",
                processed,
                seeds.Count,
                SeedDataProgressState.Failed));
            return;
        }

        var added = 0;
        var updated = 0;
        var skipped = 0;
        var failed = 0;

        foreach (var seed in seeds)
        {
            var existing = existingItems.FirstOrDefault(w =>
                string.Equals(w.Code, seed.Code, StringComparison.OrdinalIgnoreCase));

            // If no record has code "1", a seed with that code takes over an existing record whose
            // code is "GENEL" and whose name is "Genel Kasa", both compared case-insensitively.
            // That record is then updated to code "1" rather than a second record being added.
            if (existing == null && seed.Code == "1")
            {
                existing = existingItems.FirstOrDefault(w =>
                    string.Equals(w.Code, "GENEL", StringComparison.OrdinalIgnoreCase) &&
                    string.Equals(w.CaseName, "Genel Kasa", StringComparison.OrdinalIgnoreCase));
            }

            if (existing != null)
            {
                // Ordinal comparison here, although the lookup above ignores case: an existing
                // code "abc" matched by seed "ABC" counts as changed and is rewritten.
                if (string.Equals(existing.Code, seed.Code, StringComparison.Ordinal) &&
                    string.Equals(existing.CaseName, seed.CaseName, StringComparison.Ordinal) &&
                    existing.IsActive == seed.IsActive)
                {
                    skipped++;
                    processed++;
                    progress?.Invoke(new SeedDataProgress(
                        "CaseDefinitions",
                        processed,
                        seeds.Count,
                        SeedDataProgressState.Running,
                        seed.CaseName));
                    continue;
                }

                // This mutates the instance held in existingItems, so later seeds in the loop see
                // the new values.
                existing.Code = seed.Code;
                existing.CaseName = seed.CaseName;
                existing.IsActive = seed.IsActive;

                // A failed update only increments failed. The loop continues, and the in-memory
                // object keeps the changed values.
                var updateResponse = await repository.UpdateAsync(existing.Id, existing);

                if (updateResponse.IsSuccess)
                {
                    updated++;
                }
                else
                {
                    failed++;
                }

                processed++;
                progress?.Invoke(new SeedDataProgress(
                    "CaseDefinitions",
                    processed,
                    seeds.Count,
                    SeedDataProgressState.Running,
                    seed.CaseName));

                continue;
            }

            var entity = new CaseDefinitionEntity
            {
                Code = seed.Code,
                CaseName = seed.CaseName,
                IsActive = seed.IsActive
            };

            var addResponse = await repository.AddAsync(entity);

            if (addResponse.TryGetData(out var createdEntity))
            {
                // The created entity is added to the in-memory list, so a later seed with the same
                // code matches it instead of being added again.
                existingItems.Add(createdEntity);
                added++;
            }
            else
            {
                failed++;
            }

            processed++;
            progress?.Invoke(new SeedDataProgress(
                "CaseDefinitions",
                processed,
                seeds.Count,
                SeedDataProgressState.Running,
                seed.CaseName));
        }

        // processed now equals seeds.Count. One failure anywhere makes the final state Failed: for
        // example, 10 seeds with 1 failed gives Failed 10/10.
        progress?.Invoke(new SeedDataProgress(
            "CaseDefinitions",
            processed,
            seeds.Count,
            failed == 0 ? SeedDataProgressState.Success : SeedDataProgressState.Failed));

        logger.LogInformation(
            "Case seed completed. Added: {AddedCount}, updated: {UpdatedCount}, skipped: {SkippedCount}, failed: {FailedCount}.",
            added,
            updated,
            skipped,
            failed);
    }

    /// <summary>
    /// Follows the same flow as the case definitions, but records are matched only by GroupName,
    /// case-insensitively, and only IsActive is compared. A name that differs only in letter case
    /// is therefore skipped rather than updated.
    /// </summary>
    private async Task SeedCaseTransactionGroupsAsync(IEnumerable<(string FileName, byte[] Bytes)> packageFiles, Action<SeedDataProgress>? progress, string packageFileName)
    {
        var seeds = DeserializePackageFile<List<CaseTransactionGroupEntity>>(packageFiles, "CaseTransactionGroups.json", packageFileName);

        if (seeds.Count == 0)
        {
            progress?.Invoke(new SeedDataProgress("CaseTransactionGroups", 0, 0, SeedDataProgressState.Skipped));
            return;
        }

        var processed = 0;
        progress?.Invoke(new SeedDataProgress(
            "CaseTransactionGroups",
            processed,
            seeds.Count,
            SeedDataProgressState.Running));

        var repository = HostManager.GetRequiredService<ICaseTransactionGroupRepository>();
        var existingResponse = await repository.GetAllAsync();

        if (!existingResponse.TryGetData(out var existingItems))
        {
            logger.LogWarning("Case transaction group seed skipped. Existing groups could not be loaded.");
            progress?.Invoke(new SeedDataProgress(
                "CaseTransactionGroups",
                processed,
                seeds.Count,
                SeedDataProgressState.Failed));
            return;
        }

        var added = 0;
        var updated = 0;
        var skipped = 0;
        var failed = 0;

        foreach (var seed in seeds)
        {
            // There is no fallback lookup here; an unmatched group name always leads to an add.
            var existing = existingItems.FirstOrDefault(w => string.Equals(w.GroupName, seed.GroupName, StringComparison.OrdinalIgnoreCase));

            if (existing != null)
            {
                if (existing.IsActive == seed.IsActive)
                {
                    skipped++;
                    processed++;
                    progress?.Invoke(new SeedDataProgress("CaseTransactionGroups", processed, seeds.Count, SeedDataProgressState.Running, seed.GroupName));
                    continue;
                }

                // Only IsActive is copied. GroupName keeps the stored spelling, even when the
                // seed's spelling differs in case.
                existing.IsActive = seed.IsActive;
                var updateResponse = await repository.UpdateAsync(existing.Id, existing);

                if (updateResponse.IsSuccess)
                {
                    updated++;
                }
                else
                {
                    failed++;
                }

                processed++;
                progress?.Invoke(new SeedDataProgress("CaseTransactionGroups", processed, seeds.Count, SeedDataProgressState.Running, seed.GroupName));
                continue;
            }

            var entity = new CaseTransactionGroupEntity
            {
                GroupName = seed.GroupName,
                IsActive = seed.IsActive
            };

            var addResponse = await repository.AddAsync(entity);

            if (addResponse.TryGetData(out var createdEntity))
            {
                // The new group is added to the list, so a duplicate name later in the same file
                // is counted as skipped or updated instead of being inserted twice.
                existingItems.Add(createdEntity);
                added++;
            }
            else
            {
                failed++;
            }

            processed++;
            progress?.Invoke(new SeedDataProgress("CaseTransactionGroups", processed, seeds.Count, SeedDataProgressState.Running, seed.GroupName));
        }

        progress?.Invoke(new SeedDataProgress("CaseTransactionGroups", processed, seeds.Count, failed == 0 ? SeedDataProgressState.Success : SeedDataProgressState.Failed));

        logger.LogInformation(
            "Case transaction group seed completed. Added: {AddedCount}, updated: {UpdatedCount}, skipped: {SkippedCount}, failed: {FailedCount}.",
            added,
            updated,
            skipped,
            failed);
    }

    /// <summary>
    /// Looks up the package entry by its file-name part only, ignoring directories and letter case;
    /// when several entries match, the first one wins.
    /// </summary>
    private static T DeserializePackageFile<T>(IEnumerable<(string FileName, byte[] Bytes)> packageFiles, string fileName, string packageFileName)
    {
        var file = packageFiles.FirstOrDefault(w => string.Equals(Path.GetFileName(w.FileName), fileName, StringComparison.OrdinalIgnoreCase));

        // FirstOrDefault on a tuple sequence returns a default tuple with null Bytes when nothing
        // matches. Both the missing case and a zero-length file end here.
        if (file.Bytes == null || file.Bytes.Length == 0)
        {
            throw new InvalidDataException($"Case seed file was not found in {packageFileName}: {fileName}.");
        }

        // Encoding.UTF8.GetString keeps a leading byte-order mark, so it is trimmed before the
        // text reaches the JSON parser.
        var json = Encoding.UTF8.GetString(file.Bytes).TrimStart('\uFEFF');
        var data = JsonSerializer.Deserialize<T>(json, JsonSerializerOptions);

        // Content that is the JSON literal null deserializes to null and is rejected here, so
        // callers always receive a non-null result.
        if (data == null)
        {
            throw new InvalidDataException($"Case seed file could not be deserialized: {fileName}.");
        }

        return data;
    }
}
