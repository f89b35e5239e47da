// Stand-in for AvalonEdit (not served here): the text document. It holds the text, splits it into
// lines (\r\n, \n or \r end a line), maps offsets to line/column and keeps an undo history in which
// the changes between BeginUpdate and EndUpdate count as one step.
using System.Text;

namespace ICSharpCode.AvalonEdit.Document;

public interface ISegment
{
    int Offset { get; }
    int Length { get; }
}

public interface IDocument
{
    string Text { get; }
    int LineCount { get; }
    DocumentLine GetLineByNumber(int number);
    string GetText(int offset, int length);
    string GetText(ISegment segment);
}

/// <summary>A 1-based line and column.</summary>
public readonly record struct TextLocation(int Line, int Column);

/// <summary>One line: its text runs from Offset for Length characters, then DelimiterLength characters end it.</summary>
public sealed class DocumentLine : ISegment
{
    internal DocumentLine(int lineNumber, int offset, int length, int delimiterLength, DocumentLine? previousLine)
    {
        LineNumber = lineNumber;
        Offset = offset;
        Length = length;
        DelimiterLength = delimiterLength;
        PreviousLine = previousLine;
    }

    public int LineNumber { get; }
    public int Offset { get; }
    public int Length { get; }
    public int DelimiterLength { get; }
    public DocumentLine? PreviousLine { get; }
}

public sealed class DocumentChangeEventArgs(int offset, string removedText, string insertedText) : EventArgs
{
    public int Offset { get; } = offset;
    public string RemovedText { get; } = removedText;
    public string InsertedText { get; } = insertedText;
}

public sealed class TextDocument : IDocument
{
    private readonly StringBuilder text = new();
    private List<DocumentLine> lines = [];
    private readonly List<List<DocumentChangeEventArgs>> undoSteps = [], redoSteps = [];
    private List<DocumentChangeEventArgs>? openStep;
    private int updateDepth;
    private bool replaying;

    public TextDocument() : this(string.Empty) { }

    public TextDocument(string initialText)
    {
        text.Append(initialText);
        SplitLines();
    }

    /// <summary>Raised after each change, with what was removed and inserted where.</summary>
    public event EventHandler<DocumentChangeEventArgs>? Changed;

    public string Text
    {
        get => text.ToString();
        set => Replace(0, text.Length, value);
    }

    public int TextLength => text.Length;
    public int LineCount => lines.Count;
    public bool CanUndo => undoSteps.Count > 0;
    public bool CanRedo => redoSteps.Count > 0;

    public DocumentLine GetLineByNumber(int number)
    {
        if (number < 1 || number > lines.Count) throw new ArgumentOutOfRangeException(nameof(number), number, $"1..{lines.Count}");
        return lines[number - 1];
    }

    public DocumentLine GetLineByOffset(int offset)
    {
        CheckRange(offset, 0);
        int low = 0, high = lines.Count - 1;
        while (low < high)
        {
            var mid = (low + high + 1) / 2;
            if (lines[mid].Offset <= offset) low = mid; else high = mid - 1;
        }
        return lines[low];
    }

    public TextLocation GetLocation(int offset)
    {
        var line = GetLineByOffset(offset);
        return new TextLocation(line.LineNumber, offset - line.Offset + 1);
    }

    public string GetText(int offset, int length)
    {
        CheckRange(offset, length);
        return text.ToString(offset, length);
    }

    public string GetText(ISegment segment) => GetText(segment.Offset, segment.Length);

    public void Insert(int offset, string newText) => Replace(offset, 0, newText);
    public void Remove(int offset, int length) => Replace(offset, length, string.Empty);

    public void Replace(int offset, int length, string newText)
    {
        CheckRange(offset, length);
        // A null text counts as empty here, whereas AvalonEdit's TextDocument.Replace throws
        // ArgumentNullException.
        newText ??= string.Empty;
        var change = new DocumentChangeEventArgs(offset, text.ToString(offset, length), newText);
        text.Remove(offset, length).Insert(offset, newText);
        SplitLines();
        if (!replaying)
        {
            redoSteps.Clear();
            if (openStep != null) openStep.Add(change);
            else undoSteps.Add([change]);
        }
        Changed?.Invoke(this, change);
    }

    public void BeginUpdate()
    {
        if (updateDepth++ == 0) openStep = [];
    }

    public void EndUpdate()
    {
        // An EndUpdate with no BeginUpdate open is ignored in this stub, whereas AvalonEdit's
        // TextDocument throws InvalidOperationException.
        if (updateDepth == 0 || --updateDepth > 0) return;
        if (openStep!.Count > 0) undoSteps.Add(openStep);
        openStep = null;
    }

    public void Undo() => Replay(undoSteps, redoSteps, undo: true);
    public void Redo() => Replay(redoSteps, undoSteps, undo: false);

    private void Replay(List<List<DocumentChangeEventArgs>> from, List<List<DocumentChangeEventArgs>> to, bool undo)
    {
        if (from.Count == 0) return;
        var step = from[^1];
        from.RemoveAt(from.Count - 1);
        replaying = true;
        try
        {
            // An undo takes the changes back last first; a redo makes them again in order.
            foreach (var c in undo ? Enumerable.Reverse(step) : step)
            {
                if (undo) Replace(c.Offset, c.InsertedText.Length, c.RemovedText);
                else Replace(c.Offset, c.RemovedText.Length, c.InsertedText);
            }
        }
        finally { replaying = false; }
        to.Add(step);
    }

    private void CheckRange(int offset, int length)
    {
        if (offset < 0 || length < 0 || offset + length > text.Length)
            throw new ArgumentOutOfRangeException(nameof(offset), $"offset {offset}, length {length}, text length {text.Length}");
    }

    private void SplitLines()
    {
        var result = new List<DocumentLine>();
        int start = 0;
        DocumentLine? previous = null;
        for (int i = 0; i < text.Length; i++)
        {
            var c = text[i];
            if (c != '\r' && c != '\n') continue;
            var delimiter = c == '\r' && i + 1 < text.Length && text[i + 1] == '\n' ? 2 : 1;
            previous = new DocumentLine(result.Count + 1, start, i - start, delimiter, previous);
            result.Add(previous);
            i += delimiter - 1;
            start = i + 1;
        }
        result.Add(new DocumentLine(result.Count + 1, start, text.Length - start, 0, previous));
        lines = result;
    }
}
