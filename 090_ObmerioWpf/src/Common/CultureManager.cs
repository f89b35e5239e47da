/*
 * Keeps a fixed list of four selectable cultures and switches the application's culture at run
 * time. Cultures is filled lazily by LoadCultures, which looks up each display name by key through
 * the translation source. ChangeCulture sets the thread cultures and assigns the culture to
 * L.Manager and to the translation source. It then rebuilds the list so display names are read
 * again, sets the language of each open window and raises Changed with the culture name.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Markup;

using Obmerio.Wpf.Primitives.Helpers;

using Obmerio.Core.Common;

namespace Obmerio.Wpf.Common
{
    public class CultureManager : ICultureManager
    {
        ITranslationSource L = TranslationSource.Instance;

        private static readonly CultureManager instance = new CultureManager();
        private List<CultureItem> cultures;
        public static CultureManager Instance { get { return instance; } }
        public List<CultureItem> Cultures
        {
            get
            {
                // Reading triggers a load when the list is unset, so assigning null through the
                // setter makes the next read rebuild the default list.
                if (cultures == null) LoadCultures();
                return cultures;
            }
            set => cultures = value;
        }
        public void LoadCultures()
        {
            // The same list object is cleared and refilled, so repeated calls keep exactly four
            // entries.
            if (cultures == null) cultures = new List<CultureItem>();
            cultures.Clear();
            cultures.Add(new CultureItem() { DisplayName = L["Culture_Turkish"], EnglishName = "Turkish", TwoLetterName = "tr", CultureName = "tr-TR" });
            cultures.Add(new CultureItem() { DisplayName = L["Culture_English"], EnglishName = "English", TwoLetterName = "en", CultureName = "en-US" });
            cultures.Add(new CultureItem() { DisplayName = L["Culture_Syriac"], EnglishName = "Syriac", TwoLetterName = "sy", CultureName = "ar-SY" });
            cultures.Add(new CultureItem() { DisplayName = L["Culture_Azerbaijani"], EnglishName = "Azerbaijani", TwoLetterName = "az", CultureName = "az-Latn-AZ" });
        }
        public bool IsValid(string cultureName)
        {
            if (string.IsNullOrEmpty(cultureName)) return false;
            // Case-insensitive match on the full culture name: "EN-us" matches "en-US", but "en"
            // matches nothing.
            return Cultures.Any(w => w.CultureName.ToLower() == cultureName.ToLower());
        }
        public void ChangeCulture(string selectedCulture)
        {
            // Only null is ignored; the name is not checked with IsValid, and an unknown name
            // makes the CultureInfo constructor throw.
            if (selectedCulture == null) return;

            var c = new CultureInfo(selectedCulture);
            XmlLanguage x = XmlLanguage.GetLanguage(c.Name);

            // Only the calling thread's cultures change here.
            Thread.CurrentThread.CurrentCulture = c;
            Thread.CurrentThread.CurrentUICulture = c;

            //Translation Manager
            Obmerio.Wpf.Primitives.Helpers.L.Manager.Culture = c;
            //  Translation Manager
            L.CurrentCulture = c;

            // Runs after the translation source's culture is set, so the display names are looked
            // up again under the new culture.
            LoadCultures();
            WindowCollection windowCollection = Application.Current.Windows;

            // Only windows open at this moment get the new Language; windows opened later are not
            // touched here.
            foreach (Window window in windowCollection)
            {
                window.Language = x;
            }

            this.Changed?.Invoke(null, new TextEventArgs(c.Name));
        }
        public event TextEventHandler Changed;
    }
}
