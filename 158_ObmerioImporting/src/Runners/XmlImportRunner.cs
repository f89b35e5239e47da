/*
 * Imports rows from an XML document. The rows are either the root's direct children or every
 * descendant with a given name. Each row's attributes and child elements are flattened into a
 * case-insensitive field dictionary and sent through ImportRowProcessor, and the shared counters
 * become the summary. The whole document is loaded into memory first. Unlike the JSON runner,
 * every selected element is processed, so total matches the number of processed rows unless the
 * run is cancelled.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

using Obmerio.Core.Common;
using Obmerio.Importing.Abstractions;
using Obmerio.Importing.Mapping;

namespace Obmerio.Importing.Runners;

public sealed class XmlImportRunner
{
    private readonly ImportRowProcessor _processor;

    public XmlImportRunner(IEntityUpserter upserter, ITranslationSource translationSource)
    {
        // Arguments are checked here because ImportRowProcessor's constructor would otherwise
        // report its own parameter names.
        _processor = new ImportRowProcessor(upserter ?? throw new ArgumentNullException(nameof(upserter)), translationSource ?? throw new ArgumentNullException(nameof(translationSource)));
    }

    /// <summary>
    /// XML verisini okuyup kolon eşlemesi + key resolution'a göre import yapar.
    /// rowElementName verilirse kök elementin altındaki bu isimle satırlar alınır; null ise kök elementin doğrudan alt elementleri.
    /// </summary>
    public Task<(ImportResultSummary Summary, IReadOnlyList<ImportRecordResult> Records)> RunAsync(
        Stream xmlStream,
        EntityMapping mapping,
        ImportOptions options,
        string? rowElementName = null,
        Func<IReadOnlyDictionary<string, string>, IReadOnlyDictionary<string, string>>? preprocessFields = null,
        IProgress<ImportProgress>? progress = null,
        CancellationToken cancellationToken = default)
    {
        // RunAsync is not async, so these argument errors are thrown at the call itself rather
        // than when the returned task is awaited.
        ArgumentNullException.ThrowIfNull(xmlStream);
        ArgumentNullException.ThrowIfNull(mapping);
        ArgumentNullException.ThrowIfNull(options);

        return RunInternalAsync(xmlStream, mapping, options, rowElementName, preprocessFields, progress, cancellationToken);
    }

    private async Task<(ImportResultSummary Summary, IReadOnlyList<ImportRecordResult> Records)> RunInternalAsync(
        Stream xmlStream,
        EntityMapping mapping,
        ImportOptions options,
        string? rowElementName,
        Func<IReadOnlyDictionary<string, string>, IReadOnlyDictionary<string, string>>? preprocessFields,
        IProgress<ImportProgress>? progress,
        CancellationToken cancellationToken)
    {
        // Eşlenen entity property isimleri (tekrarsız).
        string[] mappedProperties = mapping.Columns
            .Select(x => x.TargetProperty)
            .Distinct(StringComparer.OrdinalIgnoreCase)
            .ToArray();

        var counters = new ImportCounters();
        var records = new List<ImportRecordResult>();

        // LoadOptions.None drops insignificant whitespace and does not keep line information.
        var doc = await XDocument.LoadAsync(xmlStream, LoadOptions.None, cancellationToken).ConfigureAwait(false);
        // An XDocument without a root cannot be imported at all, so this throws before any
        // counters exist.
        var root = doc.Root ?? throw new InvalidOperationException("XML import: geçersiz XML belgesi, kök element bulunamadı.");

        // Descendants matches at any depth, including nested rows. The string is converted to an
        // XName without a namespace, so elements in a namespace do not match a plain name.
        List<XElement> rowElements = rowElementName is null
            ? root.Elements().ToList()
            : root.Descendants(rowElementName).ToList();

        var total = rowElements.Count;

        for (var rowIndex = 0; rowIndex < rowElements.Count; rowIndex++)
        {
            cancellationToken.ThrowIfCancellationRequested();

            var element = rowElements[rowIndex];
            var fields = new Dictionary<string, string?>(StringComparer.OrdinalIgnoreCase);

            // Attributes are read first, so a child element with the same local name overwrites
            // the attribute's value. LocalName drops any namespace.
            foreach (var attr in element.Attributes())
            {
                var value = options.TrimWhitespaces ? attr.Value.Trim() : attr.Value;
                // Empty values, including those that become empty after trimming, are stored as
                // null, so a blank key leads to a Skip.
                fields[attr.Name.LocalName] = string.IsNullOrEmpty(value) ? null : value;
            }

            foreach (var child in element.Elements())
            {
                // Value joins the text of all descendants. For example,
                // <Price><Net>10</Net><Vat>2</Vat></Price> gives "102".
                var value = child.Value;
                if (options.TrimWhitespaces)
                    value = value.Trim();
                fields[child.Name.LocalName] = string.IsNullOrEmpty(value) ? null : value;
            }

            // rowIndex + 1 gives 1-based row numbers in document order.
            await _processor.ProcessAsync(rowIndex + 1, fields, mapping, options, mappedProperties, preprocessFields, progress, counters, records, total, cancellationToken)
                .ConfigureAwait(false);
        }

        var summary = new ImportResultSummary(
            counters.Processed,
            counters.Inserted,
            counters.Updated,
            counters.Deleted,
            counters.Skipped,
            counters.Errors);

        return (summary, records);
    }
}
