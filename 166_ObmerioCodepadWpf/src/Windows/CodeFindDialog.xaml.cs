/*
 * A find dialog that searches a given editor's text and selects the next match. On load,
 * TextToFind is copied into the search box. Find Next stays enabled only while the box is
 * non-empty. A search starts from the current selection in the chosen direction and case mode, and
 * can wrap to the other end of the text. A match is selected and scrolled into view, while a miss
 * shows a localized message. The window is made topmost once its handle exists.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using DevExpress.Xpf.Core;

using ICSharpCode.AvalonEdit;
using ICSharpCode.AvalonEdit.Document;

using Obmerio.Primitives.Helpers;

namespace Obmerio.Codepad.Wpf.Windows;

/// <summary>
/// <see cref="ThemedWindow"/> 对象，它提供查找文本功能的对话框。
/// </summary>
public partial class CodeFindDialog : ThemedWindow
{
    private static readonly TranslationSource L = TranslationSource.Instance;

    private readonly TextEditor _editor;

    /// <summary>获取或设置要查找的文本。</summary>
    public string TextToFind { get; set; } = string.Empty;

    /// <summary>初始化 <see cref="CodeFindDialog"/> 类的新实例。</summary>
    /// <param name="editor">要操作的文本编辑器对象。</param>
    /// <exception cref="ArgumentNullException"><paramref name="editor" /> 为 <see langword="null"/> 。</exception>
    public CodeFindDialog(TextEditor editor)
    {
        _editor = editor ?? throw new ArgumentNullException(nameof(editor));
        InitializeComponent();
    }

    private void Window_Loaded(object sender, RoutedEventArgs e)
    {
        FindTextBox.Text = TextToFind ?? string.Empty;
        UpdateButtonStatus();
        FindTextBox.SelectAll();
        FindTextBox.Focus();
    }

    private void FindTextBox_TextChanged(object sender, TextChangedEventArgs e)
    {
        UpdateButtonStatus();
    }

    private void FindNextButton_Click(object sender, RoutedEventArgs e)
    {
        var find = FindTextBox.Text ?? string.Empty;
        if (find.Length == 0) return;

        var matchCase = MatchCaseCheckBox.IsChecked ?? false;
        var wrapAround = WrapAroundCheckBox.IsChecked ?? false;
        var directionUp = DirectionUpRadioButton.IsChecked ?? false;

        var comparison = matchCase ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;

        var content = _editor.Text ?? string.Empty;
        // Going down starts just past the selection so the current match is skipped, and going up
        // starts one character before it. Example: a selection at 10 of length 3 gives 13 going
        // down and 9 going up.
        var startIndex = directionUp ? Math.Max(0, _editor.SelectionStart - 1) : Math.Max(0, _editor.SelectionStart + _editor.SelectionLength);

        int index;
        if (directionUp)
        {
            index = content.LastIndexOf(find, startIndex, comparison);
        }
        else
        {
            index = content.IndexOf(find, startIndex, comparison);
        }

        if (index < 0 && wrapAround)
        {
            // Wrapping searches the whole text, from the end going up and from the start going
            // down.
            index = directionUp ? content.LastIndexOf(find, comparison) : content.IndexOf(find, comparison);
        }

        if (index < 0)
        {
            ThemedMessageBox.Show(L["CodeEditor_TextFinder_Title"],
                string.Format(L["CodeEditor_TextFinder_TextNotFound"], find), MessageBoxButton.OK, MessageBoxImage.Information);
            return;
        }

        _editor.Select(index, find.Length);
        // ScrollTo needs a line and column, so the match offset is converted to a location first.
        var loc = _editor.Document.GetLocation(index);
        _editor.ScrollTo(loc.Line, loc.Column);
        _editor.Focus();
    }

    private void CancelButton_Click(object sender, RoutedEventArgs e)
    {
        Close();
    }

    private void UpdateButtonStatus()
    {
        FindNextButton.IsEnabled = !string.IsNullOrEmpty(FindTextBox.Text);
    }

    /// <inheritdoc />
    protected override void OnSourceInitialized(EventArgs e)
    {
        Topmost = true;
        base.OnSourceInitialized(e);
    }
}
