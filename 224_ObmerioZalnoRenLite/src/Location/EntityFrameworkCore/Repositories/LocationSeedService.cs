/*
 * Seeds province and district records from a packaged set of JSON files into the province and
 * district repositories, inserting new rows and updating changed ones. The public SeedAsync
 * overloads all reach SeedCoreAsync, which wraps SeedSelectedAsync. SeedSelectedAsync reads the
 * package either from a file under the application's Files/Common folder or from a caller-supplied
 * SeedDataPackage. Each resource reports progress through the callback under the keys "Provinces"
 * and "Districts". SeedCoreAsync keeps the latest update per key so that, if an exception escapes,
 * any resource still Queued or Running is re-reported as Failed before the exception is rethrown.
 */
using System.Globalization;
using System.Text;
using System.Text.Json;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Obmerio.Abstractions.Data;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.Helpers;
using Obmerio.ZalnoRen.Lite.Domain.Shared;
using Obmerio.ZalnoRen.Lite.Location.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Location.Domain.Repositories;

namespace Obmerio.ZalnoRen.Lite.Location.EntityFrameworkCore.Repositories;

/// <summary>
/// Serves as a full seed service, a progress-reporting seed service and a package-driven seed
/// service over the same SeedCoreAsync path.
/// </summary>
public class LocationSeedService : IModuleSeedPackageService, IModuleSeedProgressService, IModuleSeedService
{
    /// <summary>
    /// Case-insensitive binding lets JSON property names such as "code" or "CODE" fill the seed
    /// classes' properties.
    /// </summary>
    private static readonly JsonSerializerOptions JsonSerializerOptions = new()
    {
        PropertyNameCaseInsensitive = true
    };

    /// <summary>
    /// Used for the default on-disk package path and as the package name in error messages when no
    /// package is supplied.
    /// </summary>
    private const string DataPackageFileName = "Obmerio.ZalnoRen.Lite.Common.Data.zdtx";

    /// <summary>
    /// Resolved from HostManager on every access rather than cached, so each log call creates a
    /// fresh logger.
    /// </summary>
    private ILoggerFactory _loggerFactory => HostManager.GetRequiredService<ILoggerFactory>();
    private ILogger _logger => _loggerFactory.CreateLogger<LocationSeedService>();

    /// <summary>
    /// These exact strings are both the selectable data types and the progress resource keys;
    /// SeedSelectedAsync matches them ordinally, so "provinces" in lower case selects nothing.
    /// </summary>
    public IReadOnlyList<string> DataTypes { get; } =
    [
        "Provinces",
        "Districts"
    ];
    public IReadOnlyList<string> PackageDataTypes => DataTypes;

    /// <summary>
    /// Seeds every data type with no progress callback and reads the package from disk.
    /// </summary>
    public Task SeedAsync()
        => SeedAsync(progress: null);

    public Task SeedAsync(Action<SeedDataProgress>? progress)
        => SeedAsync(DataTypes, progress);

    /// <summary>
    /// A null package makes SeedSelectedAsync fall back to the file on disk.
    /// </summary>
    public Task SeedAsync(IReadOnlyCollection<string> selectedDataTypes, Action<SeedDataProgress>? progress)
        => SeedCoreAsync(selectedDataTypes, progress, package: null);

    /// <summary>
    /// Validates the package and its file list up front, so a missing Files collection fails here
    /// instead of during extraction.
    /// </summary>
    public Task SeedAsync(IReadOnlyCollection<string> selectedDataTypes, SeedDataPackage package, Action<SeedDataProgress>? progress)
    {
        ArgumentNullException.ThrowIfNull(selectedDataTypes);
        ArgumentNullException.ThrowIfNull(package);
        ArgumentNullException.ThrowIfNull(package.Files);

        return SeedCoreAsync(selectedDataTypes, progress, package);
    }

    private async Task SeedCoreAsync(IReadOnlyCollection<string> selectedDataTypes, Action<SeedDataProgress>? progress, SeedDataPackage? package)
    {
        ArgumentNullException.ThrowIfNull(selectedDataTypes);

        // Holds only the most recent update per resource key, which is what the catch block
        // inspects to decide which resources were left unfinished.
        var latestProgress = new Dictionary<string, SeedDataProgress>();

        try
        {
            // The wrapper records each update before forwarding it, so the record exists even when
            // the caller passed no callback.
            await SeedSelectedAsync(selectedDataTypes, update =>
            {
                latestProgress[update.ResourceKey] = update;
                progress?.Invoke(update);
            }, package);
        }
        catch (Exception exception)
        {
            foreach (var item in latestProgress.Values)
            {
                // Completed, Skipped and already Failed entries are left alone. For example, a
                // missing Districts.json throws after both keys were Queued, so both are
                // re-reported as Failed.
                if (item.State is SeedDataProgressState.Queued or SeedDataProgressState.Running)
                {
                    progress?.Invoke(item with { State = SeedDataProgressState.Failed });
                }
            }

            _logger.LogWarning(exception, "Location seed failed.");
            // Rethrows after logging, so callers still see the original exception and its stack.
            throw;
        }
    }

    private async Task SeedSelectedAsync(IReadOnlyCollection<string> selectedDataTypes, Action<SeedDataProgress>? progress, SeedDataPackage? package)
    {
        var seedProvinces = selectedDataTypes.Contains("Provinces", StringComparer.Ordinal);
        var seedDistricts = selectedDataTypes.Contains("Districts", StringComparer.Ordinal);

        // With neither type selected, the method returns before emitting any progress or touching
        // the package.
        if (!seedProvinces && !seedDistricts)
        {
            return;
        }

        IEnumerable<(string Path, byte[] Content)> packageFiles;

        if (package is null)
        {
            // Resolved relative to the application base directory, not the current working
            // directory.
            var packagePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Files", "Common", DataPackageFileName);
            // A missing package file is not an error: each selected resource is reported Skipped
            // with zero counts and the method returns without throwing.
            if (!File.Exists(packagePath))
            {
                if (seedProvinces)
                {
                    progress?.Invoke(new SeedDataProgress("Provinces", ProcessedCount: 0, TotalCount: 0, State: SeedDataProgressState.Skipped));
                }

                if (seedDistricts)
                {
                    progress?.Invoke(new SeedDataProgress("Districts", ProcessedCount: 0, TotalCount: 0, State: SeedDataProgressState.Skipped));
                }

                _logger.LogWarning("Location seed skipped. Data package not found: {PackagePath}.", packagePath);
                return;
            }

            // The first Queued report carries zero totals because the seed files have not been
            // read yet; a second Queued report with real totals follows after deserialization.
            if (seedProvinces)
            {
                progress?.Invoke(new SeedDataProgress("Provinces", ProcessedCount: 0, TotalCount: 0, State: SeedDataProgressState.Queued));
            }

            if (seedDistricts)
            {
                progress?.Invoke(new SeedDataProgress("Districts", ProcessedCount: 0, TotalCount: 0, State: SeedDataProgressState.Queued));
            }

            packageFiles = Extraction.ExtractZip(packagePath);
        }
        else
        {
            if (seedProvinces)
            {
                progress?.Invoke(new SeedDataProgress("Provinces", ProcessedCount: 0, TotalCount: 0, State: SeedDataProgressState.Queued));
            }

            if (seedDistricts)
            {
                progress?.Invoke(new SeedDataProgress("Districts", ProcessedCount: 0, TotalCount: 0, State: SeedDataProgressState.Queued));
            }

            packageFiles = package.Files;
        }

        // Only used to name the package in error messages.
        var packageFileName = package?.FileName ?? DataPackageFileName;
        // Provinces.json is read even when only districts are selected, because districts are
        // linked to their parent through the province seeds' Id values. A missing or empty file
        // throws InvalidDataException, which SeedCoreAsync turns into Failed progress.
        var provinceSeeds = DeserializePackageFile<List<ProvinceSeed>>(packageFiles, "Provinces.json", packageFileName);
        var districtSeeds = seedDistricts
            ? DeserializePackageFile<List<DistrictSeed>>(packageFiles, "Districts.json", packageFileName)
            : [];
        // Only reachable with provinces selected, since both flags false already returned. With
        // districts selected and no province seeds, the run continues and every district ends up
        // as an orphan failure in the loop after the main pass.
        if (provinceSeeds.Count == 0 && !seedDistricts)
        {
            progress?.Invoke(new SeedDataProgress("Provinces", ProcessedCount: 0, TotalCount: provinceSeeds.Count, State: SeedDataProgressState.Skipped));
            _logger.LogWarning("Location seed skipped. No province seed data found.");
            return;
        }

        // Re-emits Queued now that totals are known, or Skipped when that file held no entries.
        if (seedProvinces)
        {
            progress?.Invoke(new SeedDataProgress("Provinces", ProcessedCount: 0, TotalCount: provinceSeeds.Count, State: provinceSeeds.Count == 0 ? SeedDataProgressState.Skipped : SeedDataProgressState.Queued));
        }

        if (seedDistricts)
        {
            progress?.Invoke(new SeedDataProgress("Districts", ProcessedCount: 0, TotalCount: districtSeeds.Count, State: districtSeeds.Count == 0 ? SeedDataProgressState.Skipped : SeedDataProgressState.Queued));
        }

        _logger.LogInformation(
            "Location seed started. Seed provinces: {ProvinceCount}, seed districts: {DistrictCount}.",
            provinceSeeds.Count,
            districtSeeds.Count);

        // The district repository is resolved only when districts are selected; later uses rely on
        // the seedDistricts flag to avoid the null.
        var provinceRepository = HostManager.GetRequiredService<IProvinceRepository>();
        var districtRepository = seedDistricts
            ? HostManager.GetRequiredService<IDistrictRepository>()
            : null;
        // Existing provinces are loaded even for a districts-only run, because they supply the
        // database ids of parent provinces.
        var existingResponse = await provinceRepository.GetAllAsync();
        if (!existingResponse.TryGetData(out var existingProvinces))
        {
            if (seedProvinces)
            {
                progress?.Invoke(new SeedDataProgress("Provinces", ProcessedCount: 0, TotalCount: provinceSeeds.Count, State: SeedDataProgressState.Failed));
            }

            if (seedDistricts)
            {
                progress?.Invoke(new SeedDataProgress("Districts", ProcessedCount: 0, TotalCount: districtSeeds.Count, State: SeedDataProgressState.Failed));
            }

            _logger.LogWarning("Location seed skipped. Existing provinces could not be loaded.");
            return;
        }

        var existingDistricts = new List<DistrictEntity>();
        if (seedDistricts)
        {
            var existingDistrictResponse = await districtRepository!.GetAllAsync();
            // If districts cannot be loaded but provinces are selected, seeding continues for
            // provinces alone by clearing seedDistricts. The final Districts report below is then
            // skipped, leaving this Failed as the last state.
            if (!existingDistrictResponse.TryGetData(out existingDistricts))
            {
                progress?.Invoke(new SeedDataProgress("Districts", ProcessedCount: 0, TotalCount: districtSeeds.Count, State: SeedDataProgressState.Failed));
                _logger.LogWarning("Location district seed failed. Existing districts could not be loaded.");

                if (!seedProvinces)
                {
                    return;
                }

                seedDistricts = false;
            }
        }

        // Completed counters drive progress; the added, updated, skipped and failed counters only
        // feed the final log line.
        var provinceCompletedCount = 0;
        var districtCompletedCount = 0;
        var addedProvinceCount = 0;
        var updatedProvinceCount = 0;
        var updatedDistrictCount = 0;
        var addedDistrictCount = 0;
        var skippedProvinceCount = 0;
        var unchangedDistrictCount = 0;
        var failedProvinceCount = 0;
        var failedDistrictCount = 0;

        foreach (var provinceSeed in provinceSeeds)
        {
            // Matches an existing province by code, ignoring case. The list also gains newly added
            // provinces, so a repeated code later in the seed file updates the first insert
            // instead of adding a duplicate.
            var province = existingProvinces.FirstOrDefault(x => string.Equals(x.Code, provinceSeed.Code, StringComparison.OrdinalIgnoreCase));
            var provinceLegacyId = provinceSeed.Id.ToString(CultureInfo.InvariantCulture);
            // In a districts-only run, provinces are never written. A province not found by code
            // may still be found by the legacy id stored from an earlier seed.
            if (!seedProvinces)
            {
                province ??= existingProvinces.FirstOrDefault(x => x.LegacyId == provinceLegacyId);
            }

            else if (province is not null)
            {
                // An unchanged province is counted as skipped and left untouched; it still serves
                // as the parent for its districts.
                if (!HasProvinceChanged(province, provinceSeed, provinceLegacyId))
                {
                    skippedProvinceCount++;
                }
                else
                {
                    province.LegacyId = provinceLegacyId;
                    province.Name = provinceSeed.Name;
                    province.ExternalCode = provinceSeed.ExternalCode;
                    province.ProvinceStatu = provinceSeed.ProvinceStatu;
                    province.Description = provinceSeed.Description;
                    // Without a seed timestamp, the update is stamped with local time from
                    // DateTime.Now.
                    province.UpdatedDate = provinceSeed.UpdatedDate ?? DateTime.Now;

                    // The entity is modified in memory before this call, so if the update fails,
                    // the in-memory copy still holds the seed values and districts are still
                    // processed under it.
                    var updateResponse = await provinceRepository.UpdateAsync(
                        province.Id,
                        province);

                    if (updateResponse.IsSuccess)
                    {
                        updatedProvinceCount++;
                        _logger.LogDebug("Province seed updated. Code: {Code}, Name: {Name}.", province.Code, province.Name);
                    }
                    else
                    {
                        failedProvinceCount++;
                        _logger.LogWarning("Province seed update failed. Code: {Code}, Name: {Name}.", provinceSeed.Code, provinceSeed.Name);
                    }
                }
            }

            else
            {
                // Code is only set when a province is created; updates never change it because it
                // is the match key.
                var provinceTemp = new ProvinceEntity()
                {
                    LegacyId = provinceLegacyId,
                    Code = provinceSeed.Code,
                    Name = provinceSeed.Name,
                    ExternalCode = provinceSeed.ExternalCode,
                    ProvinceStatu = provinceSeed.ProvinceStatu,
                    Description = provinceSeed.Description,
                    CreatedDate = provinceSeed.CreatedDate ?? DateTime.Now,
                    UpdatedDate = provinceSeed.UpdatedDate
                };

                var addResponse = await provinceRepository.AddAsync(provinceTemp);
                if (!addResponse.TryGetData(out province))
                {
                    failedProvinceCount++;
                    _logger.LogWarning("Province seed failed. Code: {Code}, Name: {Name}.", provinceSeed.Code, provinceSeed.Name);
                }
                else
                {
                    // Adding the saved entity to the cache lets later seeds with the same code
                    // match it, and gives its districts a database id to link to.
                    existingProvinces.Add(province);
                    addedProvinceCount++;
                    _logger.LogDebug("Province seed added. Code: {Code}, Name: {Name}.", province.Code, province.Name);
                }
            }

            if (seedProvinces)
            {
                // Pre-increment makes the first province report 1 of N. For example, with three
                // seeds the reports read 1/3, 2/3, 3/3.
                progress?.Invoke(new SeedDataProgress("Provinces", ++provinceCompletedCount, provinceSeeds.Count, SeedDataProgressState.Running, provinceSeed.Name));
            }

            if (!seedDistricts)
            {
                continue;
            }

            // Links districts by the source ids in the package (DistrictSeed.ProvinceId to
            // ProvinceSeed.Id), not by database ids. The district list is rescanned once per
            // province.
            foreach (var districtSeed in districtSeeds.Where(x => x.ProvinceId == provinceSeed.Id))
            {
                // A null parent means no usable province exists for this seed. Each of its
                // districts is counted as both failed and completed, so the progress total can
                // still be reached.
                if (province is null)
                {
                    failedDistrictCount++;
                    districtCompletedCount++;
                    progress?.Invoke(new SeedDataProgress("Districts", districtCompletedCount, districtSeeds.Count, SeedDataProgressState.Running, districtSeed.Name));
                    _logger.LogWarning(
                        "District seed failed. Existing parent province was not found. ProvinceCode: {ProvinceCode}, district: {DistrictName}.",
                        provinceSeed.Code,
                        districtSeed.Name);
                    continue;
                }

                // Invariant culture keeps the stored legacy id a plain digit string whatever the
                // host culture is.
                var districtLegacyId = districtSeed.Id.ToString(CultureInfo.InvariantCulture);
                // Existing districts are matched by the parent's database id plus a
                // case-insensitive code, so the same district code under two provinces stays
                // distinct.
                var districtTemp = existingDistricts.FirstOrDefault(x =>
                    x.ProvinceId == province.Id &&
                    string.Equals(x.Code, districtSeed.Code, StringComparison.OrdinalIgnoreCase));

                if (districtTemp is not null)
                {
                    if (!HasDistrictChanged(districtTemp, districtSeed, districtLegacyId))
                    {
                        unchangedDistrictCount++;
                    }
                    else
                    {
                        districtTemp.LegacyId = districtLegacyId;
                        districtTemp.Name = districtSeed.Name;
                        districtTemp.ExternalCode = districtSeed.ExternalCode;
                        districtTemp.IsCentral = districtSeed.IsCentral;
                        districtTemp.DistrictStatu = districtSeed.DistrictStatu;
                        districtTemp.Description = districtSeed.Description;
                        districtTemp.UpdatedDate = districtSeed.UpdatedDate ?? DateTime.Now;

                        var updateResponse = await districtRepository!.UpdateAsync(
                            districtTemp.Id,
                            districtTemp);

                        if (updateResponse.IsSuccess)
                        {
                            updatedDistrictCount++;
                            _logger.LogDebug(
                                "District seed updated. ProvinceCode: {ProvinceCode}, Code: {Code}, Name: {Name}.",
                                province.Code,
                                districtTemp.Code,
                                districtTemp.Name);
                        }
                        else
                        {
                            failedDistrictCount++;
                            _logger.LogWarning(
                                "District seed update failed. ProvinceCode: {ProvinceCode}, Code: {Code}, Name: {Name}.",
                                province.Code,
                                districtSeed.Code,
                                districtSeed.Name);
                        }
                    }

                    // Unchanged, updated and failed-update districts all count as completed before
                    // moving to the next seed.
                    districtCompletedCount++;
                    progress?.Invoke(new SeedDataProgress("Districts", districtCompletedCount, districtSeeds.Count, SeedDataProgressState.Running, districtSeed.Name));
                    continue;
                }

                // New districts take the parent's database id, which may come from a province
                // inserted earlier in this same run.
                var districtAddResponse = await districtRepository!.AddAsync(new DistrictEntity
                {
                    LegacyId = districtLegacyId,
                    ProvinceId = province.Id,
                    Code = districtSeed.Code,
                    Name = districtSeed.Name,
                    ExternalCode = districtSeed.ExternalCode,
                    IsCentral = districtSeed.IsCentral,
                    DistrictStatu = districtSeed.DistrictStatu,
                    Description = districtSeed.Description,
                    CreatedDate = districtSeed.CreatedDate ?? DateTime.Now,
                    UpdatedDate = districtSeed.UpdatedDate
                });

                if (districtAddResponse.TryGetData(out districtTemp))
                {
                    // Caching the new district makes a repeated code under the same province match
                    // it later instead of inserting it again.
                    existingDistricts.Add(districtTemp);
                    addedDistrictCount++;
                    _logger.LogDebug(
                        "District seed added. ProvinceCode: {ProvinceCode}, Code: {Code}, Name: {Name}.",
                        province.Code,
                        districtTemp.Code,
                        districtTemp.Name);
                }
                else
                {
                    failedDistrictCount++;
                    _logger.LogWarning(
                        "District seed failed. ProvinceCode: {ProvinceCode}, Code: {Code}, Name: {Name}.",
                        province.Code,
                        districtSeed.Code,
                        districtSeed.Name);
                }

                districtCompletedCount++;
                progress?.Invoke(new SeedDataProgress("Districts", districtCompletedCount, districtSeeds.Count, SeedDataProgressState.Running, districtSeed.Name));
            }
        }

        if (seedDistricts)
        {
            // Districts whose ProvinceId matches no province seed were never visited in the main
            // loop. Counting them here as failed and completed keeps the Districts progress
            // consistent with its total.
            var provinceIds = provinceSeeds.Select(x => x.Id).ToHashSet();
            foreach (var districtSeed in districtSeeds.Where(x => !provinceIds.Contains(x.ProvinceId)))
            {
                failedDistrictCount++;
                districtCompletedCount++;
                progress?.Invoke(new SeedDataProgress("Districts", districtCompletedCount, districtSeeds.Count, SeedDataProgressState.Running, districtSeed.Name));
                _logger.LogWarning(
                    "District seed failed. Source parent province was not found. ProvinceId: {ProvinceId}, district: {DistrictName}.",
                    districtSeed.ProvinceId,
                    districtSeed.Name);
            }
        }

        // With zero province seeds the earlier Skipped report stands and no final state is sent;
        // otherwise any single failed add or update marks the whole resource Failed.
        if (seedProvinces && provinceSeeds.Count > 0)
        {
            progress?.Invoke(new SeedDataProgress(
                "Provinces",
                ProcessedCount: provinceCompletedCount,
                TotalCount: provinceSeeds.Count,
                State: failedProvinceCount > 0 ? SeedDataProgressState.Failed : SeedDataProgressState.Completed));
        }

        // Districts end Failed if any one failed, or if fewer were processed than the file
        // contained.
        if (seedDistricts && districtSeeds.Count > 0)
        {
            progress?.Invoke(new SeedDataProgress(
                "Districts",
                ProcessedCount: districtCompletedCount,
                TotalCount: districtSeeds.Count,
                State: failedDistrictCount > 0 || districtCompletedCount < districtSeeds.Count ? SeedDataProgressState.Failed : SeedDataProgressState.Completed));
        }

        // The "skipped districts" figure is the count of districts found unchanged.
        _logger.LogInformation(
            "Location seed completed. Added provinces: {AddedProvinceCount}, updated provinces: {UpdatedProvinceCount}, skipped provinces: {SkippedProvinceCount}, failed provinces: {FailedProvinceCount}, added districts: {AddedDistrictCount}, updated districts: {UpdatedDistrictCount}, skipped districts: {SkippedDistrictCount}, failed districts: {FailedDistrictCount}.",
            addedProvinceCount,
            updatedProvinceCount,
            skippedProvinceCount,
            failedProvinceCount,
            addedDistrictCount,
            updatedDistrictCount,
            unchangedDistrictCount,
            failedDistrictCount);
    }

    /// <summary>
    /// Looks up the entry by file name only, ignoring case and any folder path inside the package.
    /// If no entry matches, the default tuple has null Content, so a missing file and an empty file
    /// fail the same way.
    /// </summary>
    private static T DeserializePackageFile<T>(IEnumerable<(string Path, byte[] Content)> packageFiles, string fileName, string packageFileName)
    {
        var file = packageFiles.FirstOrDefault(x => string.Equals(Path.GetFileName(x.Path), fileName, StringComparison.OrdinalIgnoreCase));
        if (file.Content is null || file.Content.Length == 0)
        {
            throw new InvalidDataException($"Location seed file was not found in {packageFileName}: {fileName}.");
        }

        // UTF8.GetString keeps a leading byte-order mark as a character; trimming it keeps it from
        // reaching the JSON parser as text.
        var json = Encoding.UTF8.GetString(file.Content).TrimStart('\uFEFF');
        var value = JsonSerializer.Deserialize<T>(json, JsonSerializerOptions);
        // A file containing the JSON literal null deserializes to null and is rejected here, not
        // passed on as an empty list.
        if (value is null)
        {
            throw new InvalidDataException($"Location seed file could not be deserialized: {fileName}.");
        }

        return value;
    }

    /// <summary>
    /// Compares the legacy id and text fields case-sensitively, so "Alpha" against "ALPHA" counts
    /// as a change. Code and both dates are not compared, so a seed whose only difference is a date
    /// does not trigger an update.
    /// </summary>
    private static bool HasProvinceChanged(ProvinceEntity province, ProvinceSeed seed, string legacyId)
    {
        return province.LegacyId != legacyId ||
               !string.Equals(province.Name, seed.Name, StringComparison.Ordinal) ||
               !string.Equals(province.ExternalCode, seed.ExternalCode, StringComparison.Ordinal) ||
               !string.Equals(province.ProvinceStatu, seed.ProvinceStatu, StringComparison.Ordinal) ||
               !string.Equals(province.Description, seed.Description, StringComparison.Ordinal);
    }

    /// <summary>
    /// Same rules as HasProvinceChanged, plus the IsCentral flag; ProvinceId is not compared
    /// because it is part of the match key.
    /// </summary>
    private static bool HasDistrictChanged(DistrictEntity district, DistrictSeed seed, string legacyId)
    {
        return district.LegacyId != legacyId ||
               !string.Equals(district.Name, seed.Name, StringComparison.Ordinal) ||
               !string.Equals(district.ExternalCode, seed.ExternalCode, StringComparison.Ordinal) ||
               district.IsCentral != seed.IsCentral ||
               !string.Equals(district.DistrictStatu, seed.DistrictStatu, StringComparison.Ordinal) ||
               !string.Equals(district.Description, seed.Description, StringComparison.Ordinal);
    }

    /// <summary>
    /// One entry of Provinces.json. Id is the package's own identifier: it links districts and is
    /// stored as the entity's LegacyId.
    /// </summary>
    private sealed class ProvinceSeed
    {
        public int Id { get; set; }
        public string? Code { get; set; }
        public string? Name { get; set; }
        public string? ExternalCode { get; set; }
        public string? ProvinceStatu { get; set; }
        public string? Description { get; set; }
        public DateTime? CreatedDate { get; set; }
        public DateTime? UpdatedDate { get; set; }
    }

    /// <summary>
    /// One entry of Districts.json. ProvinceId refers to a ProvinceSeed.Id in the same package, not
    /// to a database row.
    /// </summary>
    private sealed class DistrictSeed
    {
        public int Id { get; set; }
        public int ProvinceId { get; set; }
        public string? Code { get; set; }
        public string? Name { get; set; }
        public string? ExternalCode { get; set; }
        public bool IsCentral { get; set; }
        public string? DistrictStatu { get; set; }
        public string? Description { get; set; }
        public DateTime? CreatedDate { get; set; }
        public DateTime? UpdatedDate { get; set; }
    }
}
