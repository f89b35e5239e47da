/*
 * Checks whether a translation key is still free within a culture, using the translation app
 * service from the host.
 */
using Obmerio.ZalnoRen.Lite.Translation.Application.Contracts.Translations;
using Obmerio.Core.Common;
using System.Linq;


namespace Obmerio.ZalnoRen.Lite.Translation.Wpf.Validators;

public class TranslationValidator
{
    private ITranslationAppService dataService => HostManager.GetRequiredService<ITranslationAppService>();
    public async Task<bool> IsTranslationKeyUnique(string cultureName, string translationKey, Guid? translationId = null)
    {
        if (string.IsNullOrWhiteSpace(cultureName) || string.IsNullOrWhiteSpace(translationKey))
        {
            // Blank culture or key counts as unique.
            return true;
        }

        var normalized = translationKey.Trim();
        // Only the key is trimmed. With translationId null, every record passes the Id test, so
        // any match counts. Passing a record's own Id leaves that record out.
        var existing = await dataService.FirstOrDefaultAsync(w =>
            w.CultureName == cultureName && w.TranslationKey == normalized && w.Id != translationId);
        // A failed lookup also counts as unique.
        return !existing.IsSuccess || existing.Data == null;
    }
}
