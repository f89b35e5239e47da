namespace Obmerio.HtmlHelp.Wpf.ViewModels;

/// <summary>
/// Defines the active search method to use to compare the query and the target strings.
/// </summary>
public enum HtmlHelpClassicSearchMethod
{
    /// <summary>
    /// Returns topics that include all of the specified words, or variations of those words.
    /// </summary>
    /// <remarks>The default is to assume multiple words are separated by a space.</remarks>
    And,
    /// <summary>
    /// Returns topics that include any of the specified words, or variations of those words.
    /// </summary>
    /// <remarks>
    /// Multiple words are assumed to be separated by <c><![CDATA[<space>OR<space>]]></c>.
    /// </remarks>
    Or,
    /// <summary>
    /// Returns topics that include both words, or variations of those words, within nine words
    /// of each other.
    /// </summary>
    /// <remarks>
    /// Multiple words are assumed to be separated by <c><![CDATA[<space>NEAR<space>]]></c>.
    /// </remarks>
    Near,
    /// <summary>
    /// Returns topics that include the first but not the second word, or variations of those words.
    /// </summary>
    /// <remarks>
    /// Multiple words are assumed to be separated by <c><![CDATA[<space>NOT<space>]]></c>.
    /// </remarks>
    Not
}
