/*
 * Dialog that asks for a line number. On load it shows the preset LineNumber, selected and
 * focused. On Go To it accepts only text that parses as an int, copies that text back to
 * LineNumber and closes with a true result.
 */
using System.Windows;

using DevExpress.Xpf.Core;

using Obmerio.Primitives.Helpers;

namespace Obmerio.Codepad.Wpf.Windows;

/// <summary>
/// <see cref="ThemedWindow"/> 对象，它提供转到行的对话框。
/// </summary>
public partial class CodeGotoDialog : ThemedWindow
{
    private static readonly TranslationSource L = TranslationSource.Instance;

    /// <summary>获取或设置行号文本。</summary>
    public string LineNumber { get; set; } = string.Empty;

    /// <summary>初始化 <see cref="CodeGotoDialog"/> 类的新实例。</summary>
    public CodeGotoDialog()
    {
        InitializeComponent();
    }

    private void Window_Loaded(object sender, RoutedEventArgs e)
    {
        LineNumberTextBox.Text = LineNumber ?? string.Empty;
        LineNumberTextBox.SelectAll();
        LineNumberTextBox.Focus();
    }

    private void GoToButton_Click(object sender, RoutedEventArgs e)
    {
        // The check accepts any Int32 text, so zero and negative numbers pass.
        if (!int.TryParse(LineNumberTextBox.Text, out _))
        {
            ThemedMessageBox.Show(L["CodeEditor_GoToDialog_Title"], L["CodeEditor_GoToDialog_InvalidLineNumber"],
                MessageBoxButton.OK, MessageBoxImage.Warning);
            return;
        }

        LineNumber = LineNumberTextBox.Text;
        DialogResult = true;
    }
}
