using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obmerio.Core.Common;

public interface ITranslationManager
{
    List<ITranslationItem> Translations { get; set; }
    /// <summary>
    /// This is null until a load has completed.
    /// </summary>
    DateTime? LastLoadedAt { get; }
    bool IsInitialized { get; }

    /// <summary>
    /// Clears cached translations so the next load reads them again.
    /// </summary>
    void InvalidateCache();
    /// <summary>
    /// Loads translations list from database
    /// </summary>
    Task OnLoadTranslations();
    /// <summary>
    /// Loads list from database.
    /// </summary>
    /// <returns></returns>
    Task Init();

}
