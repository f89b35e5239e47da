namespace Obmerio.HtmlHelp;

/// <summary>
/// One entry of a help file's table of contents (.hhc): a book with children, a page, or both.
/// </summary>
public sealed class TOCItem
{
    public string? Name { get; init; }

    /// <summary>The page inside the help file, e.g. "html/intro.htm", or an outside address.</summary>
    public string? Local { get; init; }

    public TOCItem? Parent { get; init; }

    public List<TOCItem> Children { get; } = [];
}
