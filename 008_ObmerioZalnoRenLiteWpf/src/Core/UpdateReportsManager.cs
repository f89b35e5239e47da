/*
 * Imports report templates from a zipped package shipped beside the executable into the file
 * store's "ReportTemplates" group. ExecuteAsync extracts the package and reads a publish time from
 * its info entry. It skips the import when the installation history already holds an equal or
 * later publish time. Otherwise it gathers every per-culture report list, then adds missing files
 * and updates changed ones. An optional callback gets progress, and the finally block always sends
 * a final state. After a full success, SaveUpdateMetadataAsync records the install in the
 * installation history and in two application settings properties.
 */
using Obmerio.Core.Data;
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Core.Services;
using Obmerio.ZalnoRen.Lite.Domain.Shared;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Files;
using Obmerio.ZalnoRen.Lite.FileStore.Domain.Entities;
using Obmerio.ZalnoRen.Lite.FileStore.Domain.Repositories;
using Obmerio.Core.Extensions;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Text;
using System.Text.Json;
using System.Windows;

namespace Obmerio.ZalnoRen.Lite.Wpf.Core;

public class UpdateReportsManager : IUpdateReportsManager, IExecuteAsync
{
    /// <summary>
    /// Matched against the entry's file name only and case-insensitively, so the folder the entry
    /// sits in inside the zip does not matter.
    /// </summary>
    private const string ReportPackageInfoFileName = "Obmerio.ZalnoRen.Lite.General.Reports.Info.json";
    /// <summary>
    /// Keys written by SaveUpdateMetadataAsync; both values are stored as round-trip "O" strings
    /// rather than DateTime objects.
    /// </summary>
    private const string LastReportUpdateTimePropertyName = "UpdateReportsManager.LastReportUpdateTimeUtc";
    private const string LastReportPackagePublishTimePropertyName = "UpdateReportsManager.LastReportPackagePublishTimeUtc";
    /// <summary>
    /// One options instance serves both the seed lists and the info entry, so the three converters
    /// below apply to every bool, byte[] and Guid? property in either graph.
    /// </summary>
    private static readonly JsonSerializerOptions ReportFileJsonSerializerOptions = new()
    {
        PropertyNameCaseInsensitive = true,
        Converters =
        {
            new FlexibleBooleanJsonConverter(),
            new ByteArrayJsonConverter(),
            new LegacyFileGroupIdJsonConverter()
        }
    };

    /// <summary>
    /// Root shape of a per-culture seed file. When the Files property is absent the list stays
    /// empty; an explicit null is rejected later in ExecuteAsync.
    /// </summary>
    sealed class ReportFileImportDto
    {
        public List<CreateFileInput> Files { get; set; } = [];
    }

    /// <summary>
    /// Shape of the info entry; PublishTime stays null when the property is missing, which disables
    /// the already-current check.
    /// </summary>
    sealed class ReportPackageInfoDto
    {
        public DateTime? PublishTime { get; set; }
    }

    sealed class ByteArrayJsonConverter : System.Text.Json.Serialization.JsonConverter<byte[]>
    {
        public override byte[]? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            if (reader.TokenType == JsonTokenType.Null)
                return null;

            if (reader.TokenType != JsonTokenType.String)
                return JsonSerializer.Deserialize<byte[]>(ref reader, options);

            var value = reader.GetString();

            // An empty string yields an empty array rather than null, so HasFileChanged treats it
            // like a missing value.
            if (string.IsNullOrEmpty(value))
                return [];

            // Base64 is tried first; a string with characters outside the Base64 alphabet falls
            // back to its raw UTF-8 bytes instead of failing the whole file.
            try
            {
                return Convert.FromBase64String(value);
            }
            catch
            {
                return Encoding.UTF8.GetBytes(value);
            }
        }

        public override void Write(Utf8JsonWriter writer, byte[]? value, JsonSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            // Always written as Base64, so a value read through the UTF-8 fallback does not come
            // back out as its original text.
            writer.WriteStringValue(Convert.ToBase64String(value));
        }
    }

    /// <summary>
    /// Accepts Guid strings and nulls; numeric group ids are consumed and mapped to null, which is
    /// harmless because ExecuteAsync overwrites the group id on both the add and update paths.
    /// </summary>
    sealed class LegacyFileGroupIdJsonConverter : System.Text.Json.Serialization.JsonConverter<Guid?>
    {
        public override Guid? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            if (reader.TokenType == JsonTokenType.Null)
                return null;

            if (reader.TokenType == JsonTokenType.Number)
            {
                // The result is ignored; a number is a single token, so nothing further needs to
                // be read. Numbers beyond Int32 range also map to null.
                reader.TryGetInt32(out _);
                return null;
            }

            if (reader.TokenType == JsonTokenType.String && Guid.TryParse(reader.GetString(), out var value))
                return value;

            // A JsonException here becomes an InvalidDataException in DeserializeReportFile, which
            // aborts the whole import.
            throw new JsonException($"Cannot convert token type '{reader.TokenType}' to a file group identifier.");
        }

        public override void Write(Utf8JsonWriter writer, Guid? value, JsonSerializerOptions options)
        {
            if (value.HasValue)
            {
                writer.WriteStringValue(value.Value);
                return;
            }

            writer.WriteNullValue();
        }
    }

    /// <summary>
    /// Accepts the JSON literals, the numbers 1 and 0, strings parsed by bool.TryParse, and the
    /// strings "1" and "0"; anything else throws.
    /// </summary>
    sealed class FlexibleBooleanJsonConverter : System.Text.Json.Serialization.JsonConverter<bool>
    {
        public override bool Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            if (reader.TokenType == JsonTokenType.True) return true;
            if (reader.TokenType == JsonTokenType.False) return false;

            // A number such as 2 passes TryGetInt32 but matches neither branch, so it falls
            // through to the throw.
            if (reader.TokenType == JsonTokenType.Number && reader.TryGetInt32(out var numberValue))
            {
                if (numberValue == 1) return true;
                if (numberValue == 0) return false;
            }

            if (reader.TokenType == JsonTokenType.String)
            {
                var value = reader.GetString();

                if (bool.TryParse(value, out var boolValue))
                    return boolValue;

                if (value == "1") return true;
                if (value == "0") return false;
            }

            throw new JsonException($"Cannot convert token type '{reader.TokenType}' to boolean.");
        }

        public override void Write(Utf8JsonWriter writer, bool value, JsonSerializerOptions options)
        {
            writer.WriteBooleanValue(value);
        }
    }

    /// <summary>
    /// Each access resolves the service from HostManager again; nothing is cached, and _logger
    /// builds a new logger on every use.
    /// </summary>
    IFileRepository _fileDataService => HostManager.GetRequiredService<IFileRepository>();

    IFileGroupRepository _fileGroupDataService => HostManager.GetRequiredService<IFileGroupRepository>();

    IApplicationSettings _applicationSettings => HostManager.GetRequiredService<IApplicationSettings>();

    IPackageInstallationHistory _packageInstallationHistory => HostManager.GetRequiredService<IPackageInstallationHistory>();

    IAppInfo _appInfo => HostManager.GetRequiredService<IAppInfo>();

    ILogger _logger => HostManager.GetRequiredService<ILoggerFactory>().CreateLogger<UpdateReportsManager>();

    public Task ExecuteAsync()
    {
        return ExecuteAsync(null);
    }

    public async Task ExecuteAsync(Action<SeedDataProgress>? progress)
    {
        // Declared outside the try so the finally block can report them; progressState starts as
        // Failed so an exception leaves Failed in the final callback.
        var reportTemplatesFileGroupId = Guid.Empty;
        var processedCount = 0;
        var totalCount = 0;
        string? currentReportName = null;
        var progressState = SeedDataProgressState.Failed;

        try
        {
            // The first report carries zero counts because the package has not been read yet.
            progress?.Invoke(new SeedDataProgress("ReportTemplates", processedCount, totalCount, SeedDataProgressState.Running, null));
            var packagePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Files", "Obmerio.ZalnoRen.Lite.General.Reports.zrpx");

            if (!File.Exists(packagePath))
            {
                _logger.LogWarning("Report seed skipped. Report package not found: {PackagePath}.", packagePath);
                progressState = SeedDataProgressState.Skipped;
                return;
            }

            (string FileName, byte[] Contents)[] reportFiles = Obmerio.Core.Helpers.Extraction.ExtractZip(packagePath).ToArray();
            // Null when the info entry is missing or empty, or when it has no PublishTime.
            var packagePublishTimeUtc = GetPackagePublishTimeUtc(reportFiles);
            var packageInstallations = await _packageInstallationHistory.GetAsync();
            var currentPackageInstallation = packageInstallations
                .FirstOrDefault(item => item.PackageCode == "GeneralReports");
            DateTime? installedPublishTimeUtc = currentPackageInstallation?.PublishedAtUtc is null
                ? null
                : currentPackageInstallation.PublishedAtUtc.Value.UtcDateTime;

            // Both times must be known to skip. Equal or older package times skip, and when either
            // time is missing the import always runs.
            if (packagePublishTimeUtc.HasValue &&
                installedPublishTimeUtc.HasValue &&
                packagePublishTimeUtc <= installedPublishTimeUtc)
            {
                _logger.LogInformation("Report seed skipped. Package publish time {PublishTimeUtc} is already current.",
                    packagePublishTimeUtc.Value);
                progressState = SeedDataProgressState.Skipped;
                return;
            }
            var reportsToProcess = new List<(string Culture, CreateFileInput Item)>();

            // A null culture list is treated as empty, which leads to a total of zero and a
            // Skipped state.
            foreach (var culture in _appInfo.SupportedCultures ?? [])
            {
                var reportFileName = $"Obmerio.ZalnoRen.Lite.General.Reports.{culture}.json";
                // A missing entry gives the default tuple with null Contents, so a culture without
                // a seed file is skipped by the next check.
                var reportFile = reportFiles.FirstOrDefault(w =>
                    string.Equals(Path.GetFileName(w.FileName), reportFileName, StringComparison.OrdinalIgnoreCase));

                if (reportFile.Contents == null || reportFile.Contents.Length == 0)
                    continue;

                // Set before parsing so that, if deserialization throws, the final progress names
                // the file that failed.
                currentReportName = reportFileName;
                // GetString keeps a leading byte order mark as a character, and the JSON reader
                // would reject it, so it is trimmed first.
                var reportFileImports = DeserializeReportFile<ReportFileImportDto>(Encoding.UTF8.GetString(reportFile.Contents).TrimStart('\uFEFF'),
                    reportFileName);

                if (reportFileImports?.Files == null)
                    throw new InvalidDataException($"Report seed file could not be deserialized: {reportFileName}.");

                foreach (var item in reportFileImports.Files)
                {
                    if (item == null)
                        throw new InvalidDataException($"Report seed file contains a null report: {reportFileName}.");

                    // Items without a file name are dropped silently because the name is the
                    // lookup key within the group.
                    if (string.IsNullOrWhiteSpace(item.FileName))
                        continue;

                    reportsToProcess.Add((culture, item));
                }
            }

            // The name is cleared so a later progress report doesn't name the last parsed seed
            // file.
            totalCount = reportsToProcess.Count;
            currentReportName = null;

            if (totalCount == 0)
            {
                _logger.LogWarning("Report seed skipped. No applicable report seed data found in {PackagePath}.", packagePath);
                progressState = SeedDataProgressState.Skipped;
                return;
            }

            progress?.Invoke(new SeedDataProgress("ReportTemplates", processedCount, totalCount,
                SeedDataProgressState.Running, null));

            var fileGroupRes = await _fileGroupDataService
                .FirstOrDefaultAsync(w => w.GroupType == "ReportTemplates");

            // A false TryGetData means the query failed and a null result means no such group. An
            // empty Id is rejected because it becomes every file's group id.
            if (!fileGroupRes.TryGetData(out FileGroupEntity? reportTemplatesFileGroup) ||
                reportTemplatesFileGroup == null ||
                reportTemplatesFileGroup.Id == Guid.Empty)
                throw new InvalidOperationException("Report template file group could not be loaded or has no valid identifier.");

            reportTemplatesFileGroupId = reportTemplatesFileGroup.Id;

            // Culture is not part of the lookup key, so items with the same FileName in different
            // cultures resolve to the same stored record.
            foreach (var reportsToProcessItem in reportsToProcess)
            {
                var item = reportsToProcessItem.Item;
                var reportDisplayName = string.IsNullOrWhiteSpace(item.FileTitle)
                    ? item.FileName
                    : item.FileTitle;
                // Shown in progress as the title, or the file name when the title is blank,
                // followed by the culture in parentheses.
                currentReportName = $"{reportDisplayName} ({reportsToProcessItem.Culture})";
                progress?.Invoke(new SeedDataProgress("ReportTemplates", processedCount, totalCount,
                    SeedDataProgressState.Running, currentReportName));

                var existing = await _fileDataService
                    .FirstOrDefaultAsync(w => w.FileGroupId == reportTemplatesFileGroupId
                                             && w.FileName == item.FileName);

                // A failed query throws, while a successful query with a null result means the
                // report is new.
                if (!existing.TryGetData(out FileEntity? existingFile))
                    throw new InvalidOperationException($"Report could not be loaded: {currentReportName}.");

                if (existingFile == null)
                {
                    // Group, active flag and modification time are set after mapping, so they
                    // override anything the input carried.
                    var entity = item.ModelToEntity<CreateFileInput, FileEntity>(new FileEntity());
                    entity.FileGroupId = reportTemplatesFileGroupId;
                    entity.IsActive = true;
                    entity.FileModificationTime = DateTime.UtcNow;

                    var addRes = await _fileDataService.AddAsync(entity, true);

                    if (!addRes.IsSuccess)
                        throw new InvalidOperationException($"Report could not be added: {currentReportName}.");
                }
                else if (HasFileChanged(existingFile, item))
                {
                    // The input is changed before mapping so that ModelToEntity copies the stored
                    // Id, group and IsActive flag back instead of the seed's values; reordering
                    // would let seed values overwrite them.
                    item.Id = existingFile.Id;
                    item.FileGroupId = reportTemplatesFileGroupId;
                    item.IsActive = existingFile.IsActive;
                    item.ModelToEntity(existingFile);
                    existingFile.FileModificationTime = DateTime.UtcNow;

                    var updateRes = await _fileDataService.UpdateAsync(existingFile.Id, existingFile, true);

                    if (!updateRes.IsSuccess)
                        throw new InvalidOperationException($"Report could not be updated: {currentReportName}.");
                }

                // Unchanged reports also count as processed, so the count reaches totalCount when
                // every item is handled.
                processedCount++;
                progress?.Invoke(new SeedDataProgress("ReportTemplates", processedCount, totalCount,
                    SeedDataProgressState.Running, currentReportName));
            }

            // Reached only after every item succeeded. Any throw skips it, so the next run retries
            // the whole import.
            await SaveUpdateMetadataAsync(packagePublishTimeUtc);
            progressState = SeedDataProgressState.Succeeded;
        }
        finally
        {
            // The final state is Skipped, Succeeded or Failed; an exception still propagates after
            // this callback.
            progress?.Invoke(new SeedDataProgress("ReportTemplates", processedCount, totalCount,
                progressState, currentReportName));
        }
    }

    /// <summary>
    /// Returns null for a missing, empty or time-less info entry; invalid JSON throws
    /// InvalidDataException.
    /// </summary>
    private DateTime? GetPackagePublishTimeUtc(IEnumerable<(string FileName, byte[] Contents)> reportFiles)
    {
        var reportInfoFile = reportFiles.FirstOrDefault(w =>
            string.Equals(Path.GetFileName(w.FileName), ReportPackageInfoFileName, StringComparison.OrdinalIgnoreCase));

        if (reportInfoFile.Contents == null || reportInfoFile.Contents.Length == 0)
            return null;

        var reportInfo = DeserializeReportFile<ReportPackageInfoDto>(Encoding.UTF8
                .GetString(reportInfoFile.Contents)
                .TrimStart('\uFEFF'),
            ReportPackageInfoFileName);

        if (reportInfo?.PublishTime == null)
            return null;

        return NormalizeUtc(reportInfo.PublishTime.Value);
    }

    /// <summary>
    /// Only JsonException is wrapped, adding the file name; other exceptions pass through
    /// unchanged.
    /// </summary>
    private static T? DeserializeReportFile<T>(string json, string fileName)
    {
        try
        {
            return JsonSerializer.Deserialize<T>(json, ReportFileJsonSerializerOptions);
        }
        catch (JsonException ex)
        {
            throw new InvalidDataException($"Report seed file contains invalid JSON: {fileName}.", ex);
        }
    }

    /// <summary>
    /// A Local value is converted, while an Unspecified value is only relabelled as UTC with its
    /// clock value unchanged.
    /// </summary>
    private static DateTime NormalizeUtc(DateTime value)
    {
        if (value.Kind == DateTimeKind.Utc) return value;

        if (value.Kind == DateTimeKind.Local)
            return value.ToUniversalTime();

        return DateTime.SpecifyKind(value, DateTimeKind.Utc);
    }

    /// <summary>
    /// FileName is not compared because it is the lookup key. Null and empty byte arrays compare
    /// equal, and the length check spares SequenceEqual on arrays that differ in size.
    /// </summary>
    private static bool HasFileChanged(FileEntity existing, CreateFileInput item)
    {
        if (!string.Equals(existing.FileTitle, item.FileTitle, StringComparison.Ordinal))
            return true;

        if (!string.Equals(existing.FileDescription, item.FileDescription, StringComparison.Ordinal))
            return true;

        if (existing.FileSize != item.FileSize)
            return true;

        if (!string.Equals(existing.MimeType, item.MimeType, StringComparison.Ordinal))
            return true;

        if (!string.Equals(existing.FileExtension, item.FileExtension, StringComparison.Ordinal))
            return true;

        var existingFileContent = existing.FileContent ?? [];
        var incomingFileContent = item.FileContent ?? [];

        if (existingFileContent.Length != incomingFileContent.Length ||
            !existingFileContent.SequenceEqual(incomingFileContent))
            return true;

        var existingThumbnailContent = existing.ThumbnailContent ?? [];
        var incomingThumbnailContent = item.ThumbnailContent ?? [];

        if (existingThumbnailContent.Length != incomingThumbnailContent.Length ||
            !existingThumbnailContent.SequenceEqual(incomingThumbnailContent))
            return true;

        return false;
    }

    private async Task SaveUpdateMetadataAsync(DateTime? packagePublishTimeUtc)
    {
        var installedAtUtc = DateTimeOffset.UtcNow;

        await _packageInstallationHistory.SaveAsync(new PackageInstallationInfo(
            PackageCode: "GeneralReports",
            FileName: "Obmerio.ZalnoRen.Lite.General.Reports.zrpx",
            InstalledAtUtc: installedAtUtc,
            PublishedAtUtc: packagePublishTimeUtc is null ? null : new DateTimeOffset(packagePublishTimeUtc.Value),
            DataTypes: ["ReportTemplates"]));

        var values = new Dictionary<string, object>
        {
            [LastReportUpdateTimePropertyName] = installedAtUtc.UtcDateTime.ToString("O")
        };

        if (packagePublishTimeUtc.HasValue)
        {
            values[LastReportPackagePublishTimePropertyName] = packagePublishTimeUtc.Value.ToString("O");
        }

        // Settings are changed on the UI thread when a dispatcher exists and the caller is off it.
        // Without an application, or when already on the UI thread, they are changed directly.
        var dispatcher = Application.Current?.Dispatcher;

        if (dispatcher is not null && !dispatcher.CheckAccess())
        {
            await dispatcher.InvokeAsync(() =>
            {
                // Properties is created before SetProperties so the call never runs against a null
                // collection.
                if (_applicationSettings.Properties == null)
                    _applicationSettings.Properties = [];

                _applicationSettings.SetProperties(values);
            });

            return;
        }

        if (_applicationSettings.Properties == null)
            _applicationSettings.Properties = [];

        _applicationSettings.SetProperties(values);
    }
}
