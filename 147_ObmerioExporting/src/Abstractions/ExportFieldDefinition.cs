namespace Obmerio.Exporting.Abstractions;

/// <summary>
/// Descrive una colonna esportabile di un'entità.
/// </summary>
/// <param name="SourceProperty">Nome della property mappata; il runner risolve via reflection per nome (case-insensitive) al momento dell'export.</param>
/// <param name="Header">Titolo colonna nel file di output. Per CSV entra in prima riga quando <c>writeHeader=true</c>.</param>
/// <param name="Formatter">Callback opzionale per trasformare il valore raw in stringa prima del rendering. Esempi: data in formato custom, traduzione enum, formatting valuta. Se null usa <c>ToString()</c>.</param>
public sealed record ExportFieldDefinition(
    string SourceProperty,
    string Header,
    Func<object?, string?>? Formatter = null);
