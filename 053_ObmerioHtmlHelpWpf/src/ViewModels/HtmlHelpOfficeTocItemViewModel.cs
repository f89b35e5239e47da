/*
 * Wraps a TOC entry for display: it rejects a null source, treats negative depth as 0, shows Local
 * when the name is blank, and indents 14 units per level, so depth 2 gives 28.
 */
using System.Windows;

namespace Obmerio.HtmlHelp.Wpf.ViewModels;

public sealed class HtmlHelpOfficeTocItemViewModel
{
    public HtmlHelpOfficeTocItemViewModel(TOCItem source, int depth)
    {
        Source = source ?? throw new ArgumentNullException(nameof(source));
        Depth = Math.Max(depth, 0);
    }

    public TOCItem Source { get; }
    public int Depth { get; }
    public string Title => Source.Name ?? string.Empty;
    public string Local => Source.Local ?? string.Empty;
    public string DisplayTitle => string.IsNullOrWhiteSpace(Title) ? Local : Title;
    public Thickness Indent => new(Depth * 14, 0, 0, 0);
}
