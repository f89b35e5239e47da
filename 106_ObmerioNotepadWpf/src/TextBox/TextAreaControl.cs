using System.Windows;
using System.Windows.Controls;

namespace Obmerio.Notepad.Wpf.TextBox;

/// <summary>
/// The editing area of the notepad: a multi-line plain text box that keeps tabs and line breaks.
/// </summary>
public class TextAreaControl : System.Windows.Controls.TextBox
{
    public TextAreaControl()
    {
        AcceptsReturn = true;
        AcceptsTab = true;
        TextWrapping = TextWrapping.NoWrap;
        HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;
        VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
    }
}
