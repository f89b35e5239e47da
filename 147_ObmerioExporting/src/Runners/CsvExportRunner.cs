using System.Reflection;
using Obmerio.Exporting.Abstractions;

namespace Obmerio.Exporting.Runners;

/// <summary>
/// Esporta una qualunque sequenza di entità <c>object</c> in CSV via le definizioni
/// <see cref="IExportableEntityDefinition"/> registrate.
/// </summary>
/// <remarks>
/// Genera una riga per item con header opzionale e
/// quoting del valore quando contiene il delimitatore, <c>"</c> o newline.
/// Ogni item della sequenza viene enumerato un volta sola.
/// Le propriety vengono cachate una volta per Run per evitare reflection ripetuta.
/// </remarks>
public sealed class CsvExportRunner
{
    /// <summary>
    /// Delimitatore predefinito. Sovrascrivibile via parametro; default <c>,</c> (RFC 4180).
    /// </summary>
    private const char DefaultDelimiter = ',';

    /// <summary>
    /// Carattere di quoting per i valori contenenti newline/delimiter (RFC 4180).
    /// </summary>
    private const char Quote = '"';

    /// <summary>
    /// Esporta in CSV.
    /// </summary>
    /// <param name="items">Sequenza di istanze del tipo dichiarato in <paramref name="definition"/>.</param>
    /// <param name="definition">Definizione export registrata per il tipo delle <paramref name="items"/>.</param>
    /// <param name="outputStream">Stream destinazione. Aperto e chiuso dal chiamante; questo runner non lo chiude mai.</param>
    /// <param name="delimiter">Delimitatore di campo (default <c>,</c>).</param>
    /// <param name="writeHeader">Se true scrive la riga di intestazione con i <see cref="ExportFieldDefinition.Header"/>.</param>
    /// <param name="encoding">Encoding del testo (default UTF-8 senza BOM).</param>
    /// <param name="cancellationToken">Token cooperativo, controllato prima di ogni riga.</param>
    /// <returns>Task che completa quando il file è scritto e flushed.</returns>
    public async Task RunAsync(
        IEnumerable<object> items,
        IExportableEntityDefinition definition,
        Stream outputStream,
        char delimiter = DefaultDelimiter,
        bool writeHeader = true,
        System.Text.Encoding? encoding = null,
        CancellationToken cancellationToken = default)
    {
        ArgumentNullException.ThrowIfNull(items);
        ArgumentNullException.ThrowIfNull(definition);
        ArgumentNullException.ThrowIfNull(outputStream);

        // Without a BOM, readers that don't detect UTF-8 may misread non-ASCII text. Pass an
        // encoding that writes a BOM if those readers must be supported.
        var enc = encoding ?? new System.Text.UTF8Encoding(false);
        var fields = definition.Fields;
        // leaveOpen keeps the caller's stream usable after the writer is disposed. The caller owns
        // the stream and must close it.
        using var writer = new StreamWriter(outputStream, enc, leaveOpen: true);

        if (writeHeader)
        {
            // Headers go through the same escaping as values, so a header containing the delimiter
            // is quoted too.
            var header = string.Join(delimiter, fields.Select(f => Escape(f.Header, delimiter)));
            await writer.WriteLineAsync(header.AsMemory(), cancellationToken).ConfigureAwait(false);
        }

        // Cache PropertyInfo per definition (1× per Run, non per riga).
        var propertyCache = BuildPropertyCache(definition.EntityType, fields);

        // The sequence is enumerated exactly once, so a lazy query runs only once.
        foreach (var item in items)
        {
            // Cancellation is checked before each row. Rows already written stay in the stream.
            cancellationToken.ThrowIfCancellationRequested();

            var cells = new string[fields.Count];
            for (var i = 0; i < fields.Count; i++)
            {
                var field = fields[i];
                // An unresolved property leaves a null entry, which becomes an empty cell. An item
                // that is not an instance of EntityType makes GetValue throw.
                var rawValue = propertyCache[i]?.GetValue(item);
                // The formatter also receives null for unresolved properties and null values.
                var stringValue = field.Formatter is not null
                    ? field.Formatter(rawValue)
                    : rawValue?.ToString();
                // A null and an empty string both end up as an empty, unquoted cell.
                cells[i] = Escape(stringValue ?? string.Empty, delimiter);
            }

            await writer.WriteLineAsync(string.Join(delimiter, cells).AsMemory(), cancellationToken).ConfigureAwait(false);
        }

        // Esplicito flush — lascia all'chiamante il close dello stream.
        await writer.FlushAsync(cancellationToken).ConfigureAwait(false);
    }

    /// <summary>
    /// Risolve la <see cref="PropertyInfo"/> per ogni <see cref="ExportFieldDefinition"/>
    /// (Public + Instance + IgnoreCase). PropertyInfo cachati per evitare reflection ripetuta per riga.
    /// </summary>
    private static PropertyInfo?[] BuildPropertyCache(Type entityType, IReadOnlyList<ExportFieldDefinition> fields)
    {
        // With IgnoreCase, two properties differing only by case make GetProperty throw
        // AmbiguousMatchException.
        const BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase;
        var cache = new PropertyInfo?[fields.Count];
        for (var i = 0; i < fields.Count; i++)
        {
            cache[i] = entityType.GetProperty(fields[i].SourceProperty, flags);
        }
        return cache;
    }

    /// <summary>
    /// Quote + escape RFC 4180 — se il valore contiene il delimitatore, quote o line break wrappa in doppie-quote
    /// e raddoppia eventuali quote interne.
    /// </summary>
    private static string Escape(string value, char delimiter)
    {
        // Both \r and \n are checked, so CRLF and bare CR or LF line breaks all get quoted.
        var needsQuoting = value.Contains(Quote) || value.Contains(delimiter) || value.Contains('\n') || value.Contains('\r');
        if (!needsQuoting)
        {
            return value;
        }
        // For example, a"b becomes "a""b", and x,y becomes "x,y".
        return Quote + value.Replace(new string(Quote, 1), new string(Quote, 2)) + Quote;
    }
}
