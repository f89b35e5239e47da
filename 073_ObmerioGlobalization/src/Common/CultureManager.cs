using Obmerio.Core.Common;
using Obmerio.Primitives.Helpers;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
#if WINDOWS
using System.Windows.Markup;
#endif

namespace Obmerio.Globalization.Common;

public class CultureManager : ICultureManager
{
    /// <summary>
    /// Separate from the container's instance, so two CultureManager objects can exist at once.
    /// </summary>
    private static readonly CultureManager instance = new CultureManager();
    private List<CultureItem> cultures;
    private ITranslationSource L = TranslationSource.Instance;
    public event TextEventHandler Changed;

    public static CultureManager Instance { get => instance;  }
    public List<CultureItem> Cultures
    {
        get { if (cultures == null) LoadCultures();  return cultures; }
        set { cultures = value;  }
    }

    /// <summary>
    /// Rebuilds the list from scratch; display names are looked up through the translator at call
    /// time.
    /// </summary>
    public void LoadCultures()
    {
        if (cultures == null)
            cultures = new List<CultureItem>();

        cultures.Clear();

        cultures.Add(new CultureItem()
        {
            DisplayName = L["Culture_Turkish"],
            EnglishName = "Turkish",
            TwoLetterName = "tr",
            CultureName = "tr-TR"
        });
        cultures.Add(new CultureItem()
        {
            DisplayName = L["Culture_English"],
            EnglishName = "English",
            TwoLetterName = "en",
            CultureName = "en-US"
        });
         cultures.Add(new CultureItem()
        {
            DisplayName = L["Culture_Syriac"],
            EnglishName = "Syriac",
            TwoLetterName = "sy",
            CultureName = "ar-SY"
        });
         cultures.Add(new CultureItem()
        {
            DisplayName = L["Culture_Azerbaijani"],
            EnglishName = "Azerbaijani",
            TwoLetterName = "az",
            CultureName = "az-Latn-AZ"
        });
    }

    public bool IsValid(string cultureName)
    {
        if (string.IsNullOrEmpty(cultureName))
            return false;
        else 
            return Cultures.Any(w => w.CultureName.ToLower() == cultureName.ToLower());
    }

    public void ChangeCulture(string? selectedCulture)
    {
        if (selectedCulture == null)
            return;

        // An unknown culture name throws here before anything is changed; null returns early, but
        // an empty string does not.
        CultureInfo ci = new CultureInfo(selectedCulture);
#if WINDOWS
        XmlLanguage l = XmlLanguage.GetLanguage(ci.Name);
#endif

        // Only the calling thread's cultures change; other threads keep theirs.
        System.Threading.Thread.CurrentThread.CurrentCulture = ci;
        System.Threading.Thread.CurrentThread.CurrentUICulture = ci;

        L.CurrentCulture = ci;//Translator
        // Runs after the translator switches, so display names come out in the new language.
        LoadCultures();

#if WINDOWS
        var app = System.Windows.Application.Current;
        var windows = app.Windows;
        foreach (var w in windows)
        {
            // The cast throws if the collection yields something other than a FrameworkElement.
            var window = (System.Windows.FrameworkElement)w;
            window.Language = l;
        }
#endif

        Changed?.Invoke(null,new TextEventArgs(ci.Name));
    }
}
