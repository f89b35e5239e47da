using System.Collections.Generic;

namespace Obmerio.Core.Common;

/// <summary>
/// Culture manager interface
/// </summary>
public interface ICultureManager
{
    /// <summary>
    /// Current languages
    /// </summary>
    List<CultureItem> Cultures { get; set; }

    /// <summary>
    /// Occurs when language has changed.
    /// </summary>
    event TextEventHandler? Changed;

    /// <summary>
    /// Change culture
    /// </summary>
    /// <param name="selectedCulture"></param>
    void ChangeCulture(string selectedCulture);

    /// <summary>
    /// Check if current culture is specific culture
    /// </summary>
    /// <param name="cultureName"></param>
    /// <returns></returns>
    bool IsValid(string cultureName);

    /// <summary>
    /// Load language list
    /// </summary>
    void LoadCultures();
}
