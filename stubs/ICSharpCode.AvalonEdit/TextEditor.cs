// Stand-in for AvalonEdit (not served here): the text editor control. It edits its TextDocument
// through selection, caret and the undo/redo/cut/copy/paste/select-all commands, and draws the
// document's text; it has no viewport of its own, so scrolling to a line moves nothing.
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Editing;
using ICSharpCode.AvalonEdit.Highlighting;

[assembly: XmlnsDefinition("http://icsharpcode.net/sharpdevelop/avalonedit", "ICSharpCode.AvalonEdit")]

namespace ICSharpCode.AvalonEdit;

public class TextEditorOptions
{
    public int IndentationSize { get; set; } = 4;
    public bool ConvertTabsToSpaces { get; set; }
}

public class TextEditor : Control
{
    public static readonly DependencyProperty ShowLineNumbersProperty = DependencyProperty.Register(
        nameof(ShowLineNumbers), typeof(bool), typeof(TextEditor), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsRender));

    public static readonly DependencyProperty WordWrapProperty = DependencyProperty.Register(
        nameof(WordWrap), typeof(bool), typeof(TextEditor), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsRender));

    public static readonly DependencyProperty HorizontalScrollBarVisibilityProperty = ScrollViewer.HorizontalScrollBarVisibilityProperty.AddOwner(typeof(TextEditor));
    public static readonly DependencyProperty VerticalScrollBarVisibilityProperty = ScrollViewer.VerticalScrollBarVisibilityProperty.AddOwner(typeof(TextEditor));

    private IHighlightingDefinition? syntaxHighlighting;

    /// <summary>
    /// Typed keys are not handled in this stub, so the text changes only through code and the bound
    /// commands; AvalonEdit's editor inserts what the user types.
    /// </summary>
    public TextEditor()
    {
        Document = new TextDocument();
        TextArea = new TextArea(Document);
        Document.Changed += (_, _) =>
        {
            OnTextChanged(EventArgs.Empty);
            InvalidateVisual();
        };
        Focusable = true;
        CommandBindings.Add(new CommandBinding(ApplicationCommands.Undo, (_, _) => Document.Undo(), (_, e) => e.CanExecute = CanUndo));
        CommandBindings.Add(new CommandBinding(ApplicationCommands.Redo, (_, _) => Document.Redo(), (_, e) => e.CanExecute = CanRedo));
        CommandBindings.Add(new CommandBinding(ApplicationCommands.Copy, (_, _) => Clipboard.SetText(SelectedText), (_, e) => e.CanExecute = SelectionLength > 0));
        CommandBindings.Add(new CommandBinding(ApplicationCommands.Cut, (_, _) => { Clipboard.SetText(SelectedText); ReplaceSelection(string.Empty); }, (_, e) => e.CanExecute = SelectionLength > 0));
        CommandBindings.Add(new CommandBinding(ApplicationCommands.Paste, (_, _) => ReplaceSelection(Clipboard.GetText()), (_, e) => e.CanExecute = Clipboard.ContainsText()));
        CommandBindings.Add(new CommandBinding(ApplicationCommands.SelectAll, (_, _) => Select(0, Document.TextLength)));
    }

    public TextDocument Document { get; }
    public TextArea TextArea { get; }
    public TextEditorOptions Options { get; set; } = new();

    public event EventHandler? TextChanged;

    public bool ShowLineNumbers
    {
        get => (bool)GetValue(ShowLineNumbersProperty);
        set => SetValue(ShowLineNumbersProperty, value);
    }

    public bool WordWrap
    {
        get => (bool)GetValue(WordWrapProperty);
        set => SetValue(WordWrapProperty, value);
    }

    public ScrollBarVisibility HorizontalScrollBarVisibility
    {
        get => (ScrollBarVisibility)GetValue(HorizontalScrollBarVisibilityProperty);
        set => SetValue(HorizontalScrollBarVisibilityProperty, value);
    }

    public ScrollBarVisibility VerticalScrollBarVisibility
    {
        get => (ScrollBarVisibility)GetValue(VerticalScrollBarVisibilityProperty);
        set => SetValue(VerticalScrollBarVisibilityProperty, value);
    }

    public IHighlightingDefinition? SyntaxHighlighting
    {
        get => syntaxHighlighting;
        set
        {
            syntaxHighlighting = value;
            TextArea.Highlighter = value is null ? null : new DocumentHighlighter(Document, value);
            InvalidateVisual();
        }
    }

    /// <summary>Replaces the whole text; the caret goes back to the start.</summary>
    public string Text
    {
        get => Document.Text;
        set
        {
            // The undo history is kept here, so setting Text is an undoable step; AvalonEdit's
            // TextEditor.Text setter clears the undo stack.
            Document.Text = value ?? string.Empty;
            TextArea.MoveCaret(0);
        }
    }

    public int CaretOffset
    {
        get => TextArea.Caret.Offset;
        set => TextArea.MoveCaret(value);
    }

    public int SelectionStart => TextArea.SelectionStart;
    public int SelectionLength => TextArea.SelectionLength;
    public string SelectedText => Document.GetText(SelectionStart, SelectionLength);

    public bool CanUndo => Document.CanUndo;
    public bool CanRedo => Document.CanRedo;

    public void Select(int start, int length) => TextArea.Select(start, length);

    /// <summary>Changes made until <see cref="EndChange"/> are undone as one step.</summary>
    public void BeginChange() => Document.BeginUpdate();
    public void EndChange() => Document.EndUpdate();

    /// <summary>
    /// Both scroll methods do nothing in this stub; AvalonEdit scrolls its view to show the
    /// position.
    /// </summary>
    public void ScrollTo(int line, int column) { }
    public void ScrollToLine(int line) { }

    protected virtual void OnTextChanged(EventArgs e) => TextChanged?.Invoke(this, e);

    private void ReplaceSelection(string newText)
    {
        var start = SelectionStart;
        Document.Replace(start, SelectionLength, newText);
        TextArea.MoveCaret(start + newText.Length);
    }

    /// <summary>
    /// Draws the whole text as one plain run, ignoring highlighting, line numbers, caret and
    /// selection, all of which AvalonEdit's text view shows.
    /// </summary>
    protected override void OnRender(DrawingContext drawingContext)
    {
        drawingContext.DrawRectangle(Background ?? Brushes.Transparent, null, new Rect(RenderSize));
        var formatted = new FormattedText(Document.Text, CultureInfo.CurrentUICulture, FlowDirection,
            new Typeface(FontFamily, FontStyle, FontWeight, FontStretch), FontSize, Foreground ?? Brushes.Black,
            VisualTreeHelper.GetDpi(this).PixelsPerDip);
        if (WordWrap && ActualWidth > Padding.Left + Padding.Right) formatted.MaxTextWidth = ActualWidth - Padding.Left - Padding.Right;
        drawingContext.DrawText(formatted, new Point(Padding.Left, Padding.Top));
    }
}
