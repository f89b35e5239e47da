namespace Obmerio.HtmlHelp;

/// <summary>
/// One keyword of a help file's index (.hhk) with the topics it leads to; a sub-keyword follows its parent in the
/// flat list and shows indented.
/// </summary>
public sealed class IndexItem
{
    public required string KeyWord { get; init; }

    public int Indent { get; init; }

    /// <summary>The keyword after two spaces per nesting level, as the index list shows it.</summary>
    public string IndentKeyWord => new string(' ', Indent * 2) + KeyWord;

    public List<IndexTopic> Topics { get; } = [];

    /// <summary>Keywords this entry points to instead of topics ("See Also").</summary>
    public string[] SeeAlso { get; init; } = [];

    public bool IsSeeAlso => SeeAlso.Length > 0;
}

/// <summary>A topic an index keyword leads to: a page inside the help file (Local) or an outside address (URL).</summary>
public sealed class IndexTopic
{
    public string? Title { get; set; }
    public string? Local { get; set; }
    public string? URL { get; set; }
}

/// <summary>Which index a help file's keywords are read from.</summary>
public enum IndexType
{
    KeywordLinks,
    AssociativeLinks,
    Both
}
