// Stand-in for AvalonEdit (not served here): syntax highlighting. The known definitions carry
// their names but no colouring rules, so a highlighted line is the line's plain text.
using System.Windows.Documents;
using ICSharpCode.AvalonEdit.Document;

namespace ICSharpCode.AvalonEdit.Highlighting;

public interface IHighlightingDefinition
{
    string Name { get; }
}

public sealed class HighlightingManager
{
    private readonly Dictionary<string, IHighlightingDefinition> definitions = new(StringComparer.OrdinalIgnoreCase);

    private HighlightingManager()
    {
        foreach (var name in new[] { "C#", "JavaScript", "XML", "HTML", "SQL" })
            definitions[name] = new NamedDefinition(name);
    }

    public static HighlightingManager Instance { get; } = new();

    /// <summary>The definition of that name, or null when none is known.</summary>
    public IHighlightingDefinition? GetDefinition(string name) => definitions.GetValueOrDefault(name);

    private sealed record NamedDefinition(string Name) : IHighlightingDefinition;
}

public interface IHighlighter
{
    HighlightedLine HighlightLine(int lineNumber);
}

public sealed class HighlightedLine(IDocument document, DocumentLine line)
{
    public DocumentLine DocumentLine { get; } = line;
    public RichText ToRichText() => document.GetText(DocumentLine);
}

/// <summary>Highlights the lines of one document with one definition.</summary>
public sealed class DocumentHighlighter(IDocument document, IHighlightingDefinition definition) : IHighlighter
{
    public IHighlightingDefinition Definition { get; } = definition;
    public HighlightedLine HighlightLine(int lineNumber) => new(document, document.GetLineByNumber(lineNumber));
}

/// <summary>Text with formatting; the stand-in's text carries none.</summary>
public sealed class RichText(string text)
{
    public string Text { get; } = text ?? string.Empty;

    public static implicit operator RichText(string text) => new(text);

    public static RichText Concat(params RichText[] texts) => new(string.Concat(texts.Select(t => t.Text)));

    public Run[] CreateRuns() => [new Run(Text)];

    public override string ToString() => Text;
}
