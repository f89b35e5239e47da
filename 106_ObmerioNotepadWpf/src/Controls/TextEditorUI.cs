using System.Windows;
using System.Windows.Controls;
using Obmerio.Notepad.Wpf.TextBox;

namespace Obmerio.Notepad.Wpf.Controls;

/// <summary>
/// Plain text editor control. DocumentSource feeds the text in; the edited text is read back from
/// TextAreaControl.Text.
/// </summary>
public class TextEditorUI : UserControl
{
    public static readonly DependencyProperty DocumentSourceProperty = DependencyProperty.Register(
        nameof(DocumentSource), typeof(string), typeof(TextEditorUI),
        new PropertyMetadata(null, (d, e) => ((TextEditorUI)d).TextAreaControl.Text = e.NewValue as string ?? string.Empty));

    public TextEditorUI()
    {
        TextAreaControl = new TextAreaControl();
        Content = TextAreaControl;
    }

    public TextAreaControl TextAreaControl { get; }

    public string DocumentSource
    {
        get => (string)GetValue(DocumentSourceProperty);
        set => SetValue(DocumentSourceProperty, value);
    }
}
