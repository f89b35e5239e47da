/*
 * A find-and-replace dialog over a given editor. On load, TextToFind and TextToReplace fill the
 * two boxes, and all three action buttons are enabled only while the find box is non-empty. Find
 * Next searches from the selection in the chosen direction and case mode, optionally wrapping.
 * Replace rewrites the selection if it already equals the search text, or else finds the next
 * match and rewrites that. Replace All rewrites every match inside one grouped change. The window
 * is made topmost once its handle exists.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using DevExpress.Xpf.Core;

using ICSharpCode.AvalonEdit;

using Obmerio.Primitives.Helpers;

namespace Obmerio.Codepad.Wpf.Windows;

/// <summary>
/// <see cref="ThemedWindow"/> 对象，它提供查找与替换功能的对话框。
/// </summary>
public partial class CodeReplaceDialog : ThemedWindow
{
    private static readonly TranslationSource L = TranslationSource.Instance;

    private readonly TextEditor _editor;

    /// <summary>获取或设置要查找的文本。</summary>
    public string TextToFind { get; set; } = string.Empty;

    /// <summary>获取或设置要替换的文本。</summary>
    public string TextToReplace { get; set; } = string.Empty;

    /// <summary>初始化 <see cref="CodeReplaceDialog"/> 类的新实例。</summary>
    /// <param name="editor">要操作的文本编辑器对象。</param>
    /// <exception cref="ArgumentNullException"><paramref name="editor" /> 为 <see langword="null"/> 。</exception>
    public CodeReplaceDialog(TextEditor editor)
    {
        _editor = editor ?? throw new ArgumentNullException(nameof(editor));
        InitializeComponent();
    }

    private void Window_Loaded(object sender, RoutedEventArgs e)
    {
        FindTextBox.Text = TextToFind ?? string.Empty;
        ReplaceTextBox.Text = TextToReplace ?? string.Empty;
        UpdateButtonStatus();
        FindTextBox.SelectAll();
        FindTextBox.Focus();
    }

    private void FindTextBox_TextChanged(object sender, TextChangedEventArgs e)
    {
        UpdateButtonStatus();
    }

    private void UpdateButtonStatus()
    {
        var hasFind = !string.IsNullOrEmpty(FindTextBox.Text);
        ReplaceButton.IsEnabled = ReplaceAllButton.IsEnabled = FindNextButton.IsEnabled = hasFind;
    }

    private void FindNextButton_Click(object sender, RoutedEventArgs e)
    {
        FindNextInternal();
    }

    private void ReplaceButton_Click(object sender, RoutedEventArgs e)
    {
        var find = FindTextBox.Text ?? string.Empty;
        if (find.Length == 0) return;
        var replace = ReplaceTextBox.Text ?? string.Empty;

        // A match already selected by a previous Find Next is replaced in place instead of being
        // searched for again.
        if (IsSelectionMatch(find))
        {
            _editor.Document.Replace(_editor.SelectionStart, _editor.SelectionLength, replace);
            // Selects replace.Length characters from the selection start, so a following search
            // begins after the inserted text.
            _editor.Select(_editor.SelectionStart, replace.Length);
        }
        else
        {
            // On a miss, FindNextInternal has already shown the not-found message.
            if (!FindNextInternal()) return;
            // Checked again because FindNextInternal has just moved the selection onto the new
            // match.
            if (IsSelectionMatch(find))
            {
                _editor.Document.Replace(_editor.SelectionStart, _editor.SelectionLength, replace);
                _editor.Select(_editor.SelectionStart, replace.Length);
            }
        }
        _editor.Focus();
    }

    private void ReplaceAllButton_Click(object sender, RoutedEventArgs e)
    {
        var find = FindTextBox.Text ?? string.Empty;
        if (find.Length == 0) return;
        var replace = ReplaceTextBox.Text ?? string.Empty;

        var comparison = (MatchCaseCheckBox.IsChecked ?? false) ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
        var content = _editor.Text ?? string.Empty;
        var searchIndex = 0;
        var replaced = false;

        // BeginChange and EndChange group all replacements into one document change, and the
        // finally block closes the group even if a replacement throws.
        _editor.BeginChange();
        try
        {
            // searchIndex may equal the length, where IndexOf is still valid and returns -1.
            while (searchIndex <= content.Length)
            {
                var index = content.IndexOf(find, searchIndex, comparison);
                if (index < 0)
                {
                    break;
                }
                _editor.Document.Replace(index, find.Length, replace);
                // The text is re-read after each replacement because the later offsets have
                // shifted.
                content = _editor.Text ?? string.Empty;
                // Search resumes after the inserted text, so text that contains the search string
                // is not matched again. Example: replacing "a" with "aa" in "aXa" matches at 0,
                // then at 3, and gives "aaXaa".
                searchIndex = index + replace.Length;
                replaced = true;
            }
        }
        finally
        {
            _editor.EndChange();
        }

        if (!replaced)
        {
            ThemedMessageBox.Show(L["CodeEditor_TextFinder_Title"],
                string.Format(L["CodeEditor_TextFinder_TextNotFound"], find), MessageBoxButton.OK, MessageBoxImage.Information);
        }
        _editor.Focus();
    }

    private bool FindNextInternal()
    {
        var find = FindTextBox.Text ?? string.Empty;
        if (find.Length == 0) return false;

        var matchCase = MatchCaseCheckBox.IsChecked ?? false;
        var wrapAround = WrapAroundCheckBox.IsChecked ?? false;
        var directionUp = UpRadioButton.IsChecked ?? false;

        var comparison = matchCase ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;

        var content = _editor.Text ?? string.Empty;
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
            index = directionUp ? content.LastIndexOf(find, comparison) : content.IndexOf(find, comparison);
        }

        if (index < 0)
        {
            ThemedMessageBox.Show(L["CodeEditor_TextFinder_Title"],
                string.Format(L["CodeEditor_TextFinder_TextNotFound"], find), MessageBoxButton.OK, MessageBoxImage.Information);
            return false;
        }

        _editor.Select(index, find.Length);
        var loc = _editor.Document.GetLocation(index);
        _editor.ScrollTo(loc.Line, loc.Column);
        _editor.Focus();
        return true;
    }

    private bool IsSelectionMatch(string find)
    {
        // The whole selection must equal the search text under the current case setting, so an
        // empty selection never matches a non-empty search.
        var selected = _editor.SelectedText ?? string.Empty;
        return (MatchCaseCheckBox.IsChecked ?? false)
             ? string.Equals(selected, find, StringComparison.Ordinal)
             : string.Equals(selected, find, StringComparison.OrdinalIgnoreCase);
    }

    private void CancelButton_Click(object sender, RoutedEventArgs e)
    {
        Close();
    }

    /// <inheritdoc />
    protected override void OnSourceInitialized(EventArgs e)
    {
        Topmost = true;
        base.OnSourceInitialized(e);
    }
}
