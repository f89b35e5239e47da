namespace Obmerio.HtmlHelp.Wpf.ViewModels;

/// <summary>
/// The search options and history kept in the user settings under "HtmlHelpSettings".
/// </summary>
public class HtmlHelpSearchUserSettings
{
    /// <summary>The HtmlHelpClassicSearchMethod name.</summary>
    public string Method { get; set; }
    public bool SearchPreviousResults { get; set; }
    public bool MatchSimilarWords { get; set; }
    public bool SearchTitlesOnly { get; set; }
    public List<string> SearchHistory { get; set; }
}
