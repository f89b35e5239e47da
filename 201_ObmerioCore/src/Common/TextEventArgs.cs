/*
 * Event payload carrying optional text, used by ICultureManager.Changed among others.
 */
namespace Obmerio.Core.Common;

public delegate void TextEventHandler(object sender, TextEventArgs e);

public class TextEventArgs : EventArgs
{
    public string? Text { get; }

    public TextEventArgs(string? text) => Text = text;
}
