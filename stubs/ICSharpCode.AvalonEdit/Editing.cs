// Stand-in for AvalonEdit (not served here): the editing area of a text editor, with its caret and
// selection. Both follow the document's changes: a position at or before a change stays, one after
// it moves with the text, one inside removed text goes to the end of what replaced it.
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Highlighting;

namespace ICSharpCode.AvalonEdit.Editing;

public sealed class Caret
{
    private int offset;

    public int Offset
    {
        get => offset;
        internal set
        {
            if (offset == value) return;
            offset = value;
            PositionChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public event EventHandler? PositionChanged;
}

public sealed class TextArea : IServiceProvider
{
    private readonly TextDocument document;

    internal TextArea(TextDocument document)
    {
        this.document = document;
        document.Changed += OnDocumentChanged;
    }

    public Caret Caret { get; } = new();
    public event EventHandler? SelectionChanged;

    internal int SelectionStart { get; private set; }
    internal int SelectionLength { get; private set; }
    internal IHighlighter? Highlighter { get; set; }

    /// <summary>Gives the highlighter when a highlighting definition is set, else null.</summary>
    public object? GetService(Type serviceType) => serviceType == typeof(IHighlighter) ? Highlighter : null;

    /// <summary>Selects the range, clamped to the text; the caret goes to its end.</summary>
    internal void Select(int start, int length)
    {
        start = Math.Clamp(start, 0, document.TextLength);
        length = Math.Clamp(length, 0, document.TextLength - start);
        SetSelection(start, length);
        Caret.Offset = start + length;
    }

    /// <summary>Moves the caret, clamped to the text, and leaves an empty selection there.</summary>
    internal void MoveCaret(int offset)
    {
        offset = Math.Clamp(offset, 0, document.TextLength);
        SetSelection(offset, 0);
        Caret.Offset = offset;
    }

    private void SetSelection(int start, int length)
    {
        if (start == SelectionStart && length == SelectionLength) return;
        SelectionStart = start;
        SelectionLength = length;
        SelectionChanged?.Invoke(this, EventArgs.Empty);
    }

    private void OnDocumentChanged(object? sender, DocumentChangeEventArgs e)
    {
        int Follow(int position) => position <= e.Offset
            ? position
            : Math.Max(e.Offset, position - e.RemovedText.Length) + e.InsertedText.Length;

        var start = Follow(SelectionStart);
        SetSelection(start, Follow(SelectionStart + SelectionLength) - start);
        Caret.Offset = Follow(Caret.Offset);
    }
}
