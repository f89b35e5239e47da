/*
 * Declares a holder of translation items with asynchronous load and initialization steps.
 */
using System.Collections.Generic;

namespace Obmerio.Core.Common
{
    public interface ITranslationManager
    {
        List<ITranslationItem> Translations { get; set; }

        Task OnLoadTranslations();
        Task Init();
    }
}
