/*
 * Stores package installation records as JSON in global adjustment properties, meaning properties
 * whose AdjustmentId is null, each named with a fixed prefix plus its package code, and reads them
 * back with strict validation. GetAsync parses every prefixed property. If there is no
 * GeneralReports record, it builds one from two legacy timestamp properties on the first
 * adjustment. SaveAsync validates and serializes a record, then, under a one-slot semaphore,
 * reloads and re-validates the stored history before adding or updating the matching property.
 * Validate ties the property name, package code, file name, timestamps and data types together.
 */
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Adjustment.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Adjustment.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Core.Services;
using Obmerio.ZalnoRen.Lite.Domain.Shared;
using System.Globalization;
using System.Text.Json;

namespace Obmerio.ZalnoRen.Lite.Startup.EntityFrameworkCore.Repositories;

public sealed class EfPackageInstallationHistory : IPackageInstallationHistory
{
    /// <summary>
    /// Property names are this prefix plus the package code, so the "Common" record lives under
    /// "Startup.PackageInstallation.Common".
    /// </summary>
    private const string PropertyPrefix = "Startup.PackageInstallation.";
    private const string LastReportUpdateTimePropertyName = "UpdateReportsManager.LastReportUpdateTimeUtc";
    private const string LastReportPackagePublishTimePropertyName = "UpdateReportsManager.LastReportPackagePublishTimeUtc";
    /// <summary>
    /// Serializes saves made through this instance only; it does not coordinate with other
    /// instances or processes.
    /// </summary>
    private readonly SemaphoreSlim _saveLock = new(1, 1);

    /// <summary>
    /// Resolved from HostManager on every access instead of being held in a field.
    /// </summary>
    private IAdjustmentPropertyRepository Properties => HostManager.GetRequiredService<IAdjustmentPropertyRepository>();

    public async Task<IReadOnlyList<PackageInstallationInfo>> GetAsync()
    {
        var properties = await LoadPropertiesAsync();
        var installations = ReadInstallations(properties).Values.ToList();
        // The legacy fallback is used only when no prefixed GeneralReports record exists; the
        // synthesized record is returned but never written back.
        if (!installations.Any(item => item.PackageCode == "GeneralReports"))
        {
            var legacy = await GetLegacyReportsInstallationAsync();
            if (legacy is not null) installations.Add(legacy);
        }
        return installations;
    }

    public async Task SaveAsync(PackageInstallationInfo installation)
    {
        ArgumentNullException.ThrowIfNull(installation);
        // The name check inside Validate always passes here because the name is built from the
        // record's own code; the call still enforces the other rules and returns a copy with UTC
        // times and an array of data types, which is what gets serialized.
        installation = Validate(installation, PropertyPrefix + installation.PackageCode);
        var value = JsonSerializer.Serialize(installation);
        // Uses the same 500-character limit that ReadInstallations enforces on read, and is
        // checked before the lock is taken.
        if (value.Length > 500)
        {
            throw new InvalidDataException($"Package installation history exceeds the 500-character property limit: {installation.PackageCode}.");
        }
        await _saveLock.WaitAsync();
        try
        {
            var properties = await LoadPropertiesAsync();
            // The result is discarded; the call is made so that corrupt, invalid or duplicated
            // stored history throws before anything is written.
            ReadInstallations(properties);
            var name = PropertyPrefix + installation.PackageCode;
            // SingleOrDefault throws if two properties share this name.
            var existing = properties.SingleOrDefault(item => item.Name == name);
            if (existing is null)
            {
                var add = await Properties.AddAsync(new()
                {
                    AdjustmentId = null,
                    Name = name,
                    Value = value,
                }, true);
                if (!add.IsSuccess) throw new InvalidOperationException($"Package installation history could not be added: {name}.");
                return;
            }
            existing.Value = value;
            var update = await Properties.UpdateAsync(existing.Id, existing, true);
            if (!update.IsSuccess) throw new InvalidOperationException($"Package installation history could not be updated: {name}.");
        }
        finally
        {
            _saveLock.Release();
        }
    }

    private async Task<List<AdjustmentPropertyEntity>> LoadPropertiesAsync()
    {
        // ReadInstallations repeats the prefix and AdjustmentId checks with ordinal comparison.
        var response = await Properties.GetListAsync(item => item.AdjustmentId == null && item.Name.StartsWith(PropertyPrefix));
        if (!response.IsSuccess || !response.TryGetData(out var properties) || properties is null)
        {
            throw new InvalidOperationException("Package installation history could not be loaded.");
        }
        return properties;
    }

    private static Dictionary<string, PackageInstallationInfo> ReadInstallations(IEnumerable<AdjustmentPropertyEntity> properties)
    {
        var result = new Dictionary<string, PackageInstallationInfo>(StringComparer.Ordinal);
        foreach (var property in properties)
        {
            if (property.AdjustmentId.HasValue || property.Name is null || !property.Name.StartsWith(PropertyPrefix, StringComparison.Ordinal)) continue;
            if (string.IsNullOrWhiteSpace(property.Value) || property.Value.Length > 500)
            {
                throw new InvalidDataException($"Invalid package installation history value: {property.Name} ({property.Id}).");
            }
            PackageInstallationInfo? installation;
            try
            {
                installation = JsonSerializer.Deserialize<PackageInstallationInfo>(property.Value);
            }
            catch (JsonException ex)
            {
                throw new InvalidDataException($"Invalid package installation history JSON: {property.Name} ({property.Id}).", ex);
            }
            // Deserializing the JSON literal null yields null, which Validate rejects as an
            // invalid package code.
            installation = Validate(installation!, property.Name);
            // Keys are package codes; two properties with the same name and code collide here and
            // throw.
            if (!result.TryAdd(installation.PackageCode, installation))
            {
                throw new InvalidDataException($"Duplicate package installation history: {property.Name} ({property.Id}).");
            }
        }
        return result;
    }

    private static PackageInstallationInfo Validate(PackageInstallationInfo installation, string propertyName)
    {
        // Because && binds tighter than ||, this throws on null, or when the code is none of
        // "Common", "GeneralReports", a valid business type code or a legacy history code.
        if (installation is null || installation.PackageCode != "Common" && installation.PackageCode != "GeneralReports"
            && !BusinessTypeCodes.IsValid(installation.PackageCode) && !LegacyBusinessTypeUpgrade.IsHistoryPackageCode(installation.PackageCode))
        {
            throw new InvalidDataException($"Invalid package code in installation history: {propertyName}.");
        }
        // A property whose name ends in "Common" but whose payload code differs is rejected, so a
        // record cannot be stored under another package's key.
        if (!string.Equals(propertyName, PropertyPrefix + installation.PackageCode, StringComparison.Ordinal))
        {
            throw new InvalidDataException($"Package installation history key does not match its payload: {propertyName}.");
        }
        // The file name depends on the package code. For example, "Common" expects
        // "Obmerio.ZalnoRen.Lite.Common.Data.zdtx".
        var expectedFileName = installation.PackageCode == "GeneralReports"
            ? "Obmerio.ZalnoRen.Lite.General.Reports.zrpx"
            : $"Obmerio.ZalnoRen.Lite.{installation.PackageCode}.Data.zdtx";
        if (!string.Equals(installation.FileName, expectedFileName, StringComparison.Ordinal))
        {
            throw new InvalidDataException($"Invalid package filename in installation history: {propertyName}.");
        }
        // PublishedAtUtc is nullable, so null passes and only an explicit default value is
        // rejected; InstalledAtUtc must be set.
        if (installation.InstalledAtUtc == default || installation.PublishedAtUtc == default(DateTimeOffset))
        {
            throw new InvalidDataException($"Invalid package timestamp in installation history: {propertyName}.");
        }
        // The list must be non-empty, free of ordinal duplicates, and every entry must be allowed
        // for the package by IsValidDataType.
        if (installation.DataTypes is null || installation.DataTypes.Count == 0
            || installation.DataTypes.Distinct(StringComparer.Ordinal).Count() != installation.DataTypes.Count
            || installation.DataTypes.Any(type => !IsValidDataType(installation.PackageCode, type)))
        {
            throw new InvalidDataException($"Invalid data types in package installation history: {propertyName}.");
        }
        // Returns a copy rather than mutating the input, with both times converted to UTC and
        // DataTypes copied into a new array.
        return installation with
        {
            InstalledAtUtc = installation.InstalledAtUtc.ToUniversalTime(),
            PublishedAtUtc = installation.PublishedAtUtc?.ToUniversalTime(),
            DataTypes = installation.DataTypes.ToArray(),
        };
    }

    private static bool IsValidDataType(string packageCode, string type)
    {
        // GeneralReports allows only ReportTemplates, Common defers to SeedDataPackage, and every
        // other package code accepts exactly these twelve data type names.
        if (packageCode == "GeneralReports") return type == nameof(SeedDataPackage.ReportTemplates);
        if (packageCode == "Common") return SeedDataPackage.IsCommonDataType(type);
        return type is nameof(SeedDataPackage.OrganizationInfo)
            or nameof(SeedDataPackage.Users)
            or nameof(SeedDataPackage.UserPermissions)
            or nameof(SeedDataPackage.CaseDefinitions)
            or nameof(SeedDataPackage.FileGroups)
            or nameof(SeedDataPackage.Warehouse)
            or nameof(SeedDataPackage.Customers)
            or nameof(SeedDataPackage.CustomerGroups)
            or nameof(SeedDataPackage.CaseTransactionGroups)
            or nameof(SeedDataPackage.ProductGroups)
            or nameof(SeedDataPackage.ProductBrands)
            or nameof(SeedDataPackage.Products);
    }

    /// <summary>
    /// Reads installation data from the older storage, where timestamps sit as separate properties
    /// on an adjustment instead of a JSON record.
    /// </summary>
    private async Task<PackageInstallationInfo?> GetLegacyReportsInstallationAsync()
    {
        var adjustments = await HostManager.GetRequiredService<IAdjustmentRepository>().GetAllAsync();
        if (!adjustments.IsSuccess || !adjustments.TryGetData(out var all) || all is null)
        {
            throw new InvalidOperationException("Legacy report installation adjustments could not be loaded.");
        }
        // Only the first adjustment returned is consulted; with no adjustments there is no legacy
        // record.
        var adjustment = all.FirstOrDefault();
        if (adjustment is null) return null;
        // An empty Guid is rejected because the property query below matches on this identifier.
        if (adjustment.Id == Guid.Empty) throw new InvalidDataException("Legacy report installation adjustment has no valid identifier.");
        var properties = await Properties.GetListAsync(item => item.AdjustmentId == adjustment.Id
            && (item.Name == LastReportUpdateTimePropertyName || item.Name == LastReportPackagePublishTimePropertyName));
        if (!properties.IsSuccess || !properties.TryGetData(out var all2) || all2 is null)
        {
            throw new InvalidOperationException("Legacy report installation properties could not be loaded.");
        }
        var lastUpdate = ReadLegacyTimestamp(all2, LastReportUpdateTimePropertyName);
        var package = ReadLegacyTimestamp(all2, LastReportPackagePublishTimePropertyName);
        // The update time is required to produce a record, while a missing publish time leaves
        // PublishedAtUtc null.
        return lastUpdate is null ? null : new("GeneralReports", "Obmerio.ZalnoRen.Lite.General.Reports.zrpx",
            lastUpdate.Value, package, [nameof(SeedDataPackage.ReportTemplates)]);
    }

    private static DateTimeOffset? ReadLegacyTimestamp(List<AdjustmentPropertyEntity> properties, string name)
    {
        var records = properties.Where(item => item.Name == name).ToArray();
        // Zero matches means absent, more than one is treated as corrupt data.
        if (records.Length > 1) throw new InvalidDataException($"Duplicate legacy report installation timestamp: {name}.");
        if (records.Length == 0) return null;
        // RoundtripKind keeps any offset or UTC marker in the stored text; unparsable text or the
        // default value throws, and the result is normalized to UTC.
        if (!DateTimeOffset.TryParse(records[0].Value, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out var value) || value == default)
        {
            throw new InvalidDataException($"Invalid legacy report installation timestamp: {name} ({records[0].Id}).");
        }
        return value.ToUniversalTime();
    }
}
