/*
 * Processes one parsed import row. It finds the row's key, then either skips the row, deletes it
 * (for real or as a dry run), or maps it onto a new entity instance and passes that to the
 * upserter. The runners create one ImportCounters object and one records list per run and pass the
 * same ones to every call, so each call adds to the running totals. Any call that is not cancelled
 * appends exactly one record. Any exception other than cancellation becomes an Error record for
 * that row, so one failing row does not stop the run.
 */
using System.Collections.Generic;

using Obmerio.Core.Common;
using Obmerio.Importing.Abstractions;
using Obmerio.Importing.Mapping;

namespace Obmerio.Importing.Runners;

internal sealed class ImportRowProcessor
{
    /// <summary>
    /// Localized message templates looked up by key. Most of them are filled in with string.Format,
    /// so their placeholders must match the argument counts used below.
    /// </summary>
    private readonly ITranslationSource _l;
    private readonly IEntityUpserter _upserter;

    public ImportRowProcessor(IEntityUpserter upserter, ITranslationSource translationSource)
    {
        _upserter = upserter ?? throw new ArgumentNullException(nameof(upserter));
        _l = translationSource ?? throw new ArgumentNullException(nameof(translationSource));
    }

    /// <summary>
    /// Progress reports carry counters.Processed as the position and the caller's total. A row's
    /// outcome is reported only after its counter and record have been updated.
    /// </summary>
    public async Task ProcessAsync(
        int rowNumber,
        IReadOnlyDictionary<string, string> rawFields,
        EntityMapping mapping,
        ImportOptions options,
        string[] mappedProperties,
        Func<IReadOnlyDictionary<string, string>, IReadOnlyDictionary<string, string>>? preprocessFields,
        IProgress<ImportProgress>? progress,
        ImportCounters counters,
        List<ImportRecordResult> records,
        int total,
        CancellationToken cancellationToken)
    {
        // Cancellation is checked before Processed is incremented, so a row that is cancelled at
        // this point is not counted. OperationCanceledException is also excluded from the catch
        // below, so it reaches the caller.
        cancellationToken.ThrowIfCancellationRequested();
        // Processed counts every row that gets this far, including skips and errors.
        counters.Processed++;

        try
        {
            // String.Format ile açıklamalı (diagnostic) key raw ve deger döndürür
            (string? keyRaw, string keyDiagnostics) = GetKeyRawWithDiagnostics(rawFields, mapping);
            // A row whose key is blank after trimming becomes a Skip record with a null key. The
            // diagnostics list which fields were tried.
            if (string.IsNullOrWhiteSpace(keyRaw))
            {
                counters.Skipped++;
                var msg = string.Format(_l["Importing_Notification_MissingKey"], keyDiagnostics);
                records.Add(new ImportRecordResult(rowNumber, ImportOperation.Skip, null, msg));
                if (progress is not null)
                    progress.Report(new ImportProgress(counters.Processed, total, ImportOperation.Skip, null, msg));
                return;
            }

            // Here keyRaw is known to be non-blank, so the null-forgiving operator only satisfies
            // the compiler.
            var key = keyRaw!;

            // __delete varsa Delete
            if (options.AllowDelete && rawFields.TryGetValue("__delete", out var deleteRaw) && IsTruthy(deleteRaw))
            {
                // A dry-run delete counts as Deleted without calling the upserter. No check is
                // made that the key actually exists.
                if (options.DryRun)
                {
                    counters.Deleted++;
                    var msg = _l["Importing_Notification_DryRun"];
                    records.Add(new ImportRecordResult(rowNumber, ImportOperation.Delete, key, msg));
                    if (progress is not null)
                        progress.Report(new ImportProgress(counters.Processed, total, ImportOperation.Delete, key, msg));
                    return;
                }

                var deleteResult = await _upserter.DeleteAsync(key, cancellationToken).ConfigureAwait(false);
                if (deleteResult.Success)
                {
                    counters.Deleted++;
                    records.Add(new ImportRecordResult(rowNumber, ImportOperation.Delete, key, deleteResult.Message));
                    progress?.Report(new ImportProgress(counters.Processed, total, ImportOperation.Delete, key, deleteResult.Message));
                }
                else
                {
                    counters.Errors++;
                    // When the upserter reports a failure without a message, a generic localized
                    // text is used instead.
                    var msg = deleteResult.Message ?? _l["Importing_Notification_DeleteFailed"];
                    records.Add(new ImportRecordResult(rowNumber, ImportOperation.Error, key, msg));
                    progress?.Report(new ImportProgress(counters.Processed, total, ImportOperation.Error, key, msg));
                }
                // Delete rows never reach entity mapping, even if they also carry other mapped
                // fields.
                return;
            }

            // Entity oluştur ve map et, key'i set et
            var entity = Activator.CreateInstance(mapping.EntityType)
                ?? throw new InvalidOperationException(string.Format(_l["Importing_InvalidOperation_CouldNotCreateEntityInstance"], mapping.EntityType.FullName));
            // The preprocess hook affects only mapping. Key resolution and the __delete check
            // above read the raw fields.
            var fields = preprocessFields is not null ? preprocessFields(rawFields) : rawFields;
            ObjectMapper.Map(entity, fields, mapping.Columns);

            // A dry run always reports Update, because no lookup is made to tell whether the key
            // would be inserted or updated.
            if (options.DryRun)
            {
                counters.Updated++;
                var msg = _l["Importing_Notification_DryRun"];
                records.Add(new ImportRecordResult(rowNumber, ImportOperation.Update, key, msg));
                if (progress is not null)
                    progress.Report(new ImportProgress(counters.Processed, total, ImportOperation.Update, key, msg));
                return;
            }

            // mappedProperties lets the upserter know which properties this import actually set.
            var upsert = await _upserter.UpsertAsync(entity, key, mappedProperties, cancellationToken).ConfigureAwait(false);

            // Only Insert, Update and Skip increment a counter. Any other operation returned by
            // the upserter is still recorded and reported, but is not counted.
            switch (upsert.Operation)
            {
                case ImportOperation.Insert:
                    counters.Inserted++;
                    break;
                case ImportOperation.Update:
                    counters.Updated++;
                    break;
                case ImportOperation.Skip:
                    counters.Skipped++;
                    break;
            }

            records.Add(new ImportRecordResult(rowNumber, upsert.Operation, key, upsert.Message));
            progress?.Report(new ImportProgress(counters.Processed, total, upsert.Operation, key, upsert.Message));
        }
        catch (Exception ex) when (ex is not OperationCanceledException)
        {
            // The key is left null because the exception may have occurred before the key was
            // known. The record also keeps the exception object.
            counters.Errors++;
            records.Add(new ImportRecordResult(rowNumber, ImportOperation.Error, null, ex.Message, ex));
            progress?.Report(new ImportProgress(counters.Processed, total, ImportOperation.Error, null, ex.Message));
        }
    }

    /// <summary>
    /// Key raw + denenenlerin açıklaması (hata/log mesajı için). String.Format ile üretilir.
    /// </summary>
    private (string? KeyRaw, string Diagnostics) GetKeyRawWithDiagnostics(
        IReadOnlyDictionary<string, string> fields,
        EntityMapping mapping)
    {
        // The field named exactly like the key property is tried first. The dictionary's own
        // comparer decides case sensitivity, and the runners use OrdinalIgnoreCase.
        var keyProp = mapping.KeyProperty;
        var triedSources = new List<string> { keyProp };

        if (fields.TryGetValue(keyProp, out var v0))
        {
            var trimmed0 = v0?.Trim();
            if (!string.IsNullOrWhiteSpace(trimmed0))
                return (trimmed0, string.Format(_l["Importing_Diagnostics_TriedKeyValue"], keyProp, trimmed0));
        }

        // Example: KeyProperty is "ProductCode", there is a column Kod→ProductCode, and the row is
        // {Kod: " A1 "}. ProductCode is absent, so the loop finds Kod, trims it to "A1", and
        // returns it with diagnostics naming both ProductCode and Kod.
        foreach (var col in mapping.Columns)
        {
            if (!col.TargetProperty.Equals(mapping.KeyProperty, StringComparison.OrdinalIgnoreCase))
                continue;
            // Each source column name is added to the tried list only once, ignoring case, so a
            // column named like the key property is not listed twice.
            if (!triedSources.Contains(col.SourceColumn, StringComparer.OrdinalIgnoreCase))
                triedSources.Add(col.SourceColumn);
            if (fields.TryGetValue(col.SourceColumn, out var v))
            {
                var trimmed = v?.Trim();
                if (!string.IsNullOrWhiteSpace(trimmed))
                    return (trimmed, string.Format(_l["Importing_Diagnostics_TriedKeyAndMappedColumnValue"], keyProp, col.SourceColumn, trimmed));
            }
        }

        // triedSources always begins with keyProp. It has exactly one entry when no other column
        // maps to the key property.
        var diag = triedSources.Count switch
        {
            0 => string.Format(_l["Importing_Diagnostics_NoKeyCandidates"], keyProp),
            1 => string.Format(_l["Importing_Diagnostics_TriedSingleCandidateNotFound"], triedSources[0]),
            _ => string.Format(_l["Importing_Diagnostics_TriedMultipleCandidatesNotFound"], string.Join(", ", triedSources.Select(c => "'" + c + "'")))
        };
        return (null, diag);
    }

    /// <summary>
    /// Accepts "1" and, ignoring case, "true", "yes" or "evet". Any other value, including "0",
    /// blank or null, means the row is not deleted.
    /// </summary>
    private static bool IsTruthy(string value)
    {
        if (value is null) return false;
        return value.Equals("1", StringComparison.Ordinal)
            || value.Equals("true", StringComparison.OrdinalIgnoreCase)
            || value.Equals("yes", StringComparison.OrdinalIgnoreCase)
            || value.Equals("evet", StringComparison.OrdinalIgnoreCase);
    }
}
