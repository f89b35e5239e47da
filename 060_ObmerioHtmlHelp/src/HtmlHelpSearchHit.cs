namespace Obmerio.HtmlHelp;

/// <summary>One result of a help search: the topic's title and address, where it was found, and its rating.</summary>
public sealed record HtmlHelpSearchHit(string Title, string URL, string Location, double Rating);
