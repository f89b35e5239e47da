/*
 * Fills the WPF rich edit localizer's string table from the shared Strings resources for the
 * current UI culture. Only keys beginning "RichEditControlStringId." are used, and each is added
 * under the RichEditControlStringId member named by the rest of the key.
 */
using System.Collections;
using System.Globalization;
using Obmerio.Wpf.Primitives.DevExpress;

using DevExpress.Xpf.RichEdit;
using DevExpress.Xpf.RichEdit.Localization;

namespace Obmerio.Wpf.Localizers
{

    public class UnifiedXpfRichEditLocalizer : XpfRichEditLocalizer
    {
        protected override void PopulateStringTable()
        {
            //Populate the string table with the components string table

            CultureInfo culture = CultureInfo.CurrentUICulture;
            var resourceSet = Strings.ResourceManager.GetResourceSet(culture, true, true);

            foreach (DictionaryEntry resource in resourceSet)
            {
                var key = resource.Key.ToString();
                var value = resource.Value == null ? "" : resource.Value.ToString();

                if (!key.StartsWith("RichEditControlStringId.")) continue;
                // A suffix that is neither a member name nor a number fails TryParse, and the
                // entry is ignored without error.
                if (Enum.TryParse<RichEditControlStringId>(key.Replace("RichEditControlStringId.", ""), out RichEditControlStringId stringId))
                {
                    AddString(stringId, value);
                }

            }
        }
    }
}
