/*
 * Loads rich edit strings for the XtraRichEdit localizer from the shared Strings resources of the
 * current UI culture. Keys of the form "XtraRichEditStringId.<member>" are added under that
 * XtraRichEditStringId member; keys without the prefix or with an unknown member are skipped.
 */
using System.Collections;
using System.Globalization;
using Obmerio.Wpf.Primitives.DevExpress;

using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Localization;

namespace Obmerio.Wpf.Localizers
{
    public class UnifiedXtraRichEditLocalizer : XtraRichEditLocalizer
    {
        protected override void PopulateStringTable()
        {
            //Populate the string table with the components string table

            CultureInfo culture = CultureInfo.CurrentUICulture;
            var resourceSet = Strings.ResourceManager.GetResourceSet(culture, true, true);

            foreach (DictionaryEntry resource in resourceSet)
            {
                var key = resource.Key.ToString();
                // Null values become empty strings, so such keys are still added.
                var value = resource.Value == null ? "" : resource.Value.ToString();

                if (!key.StartsWith("XtraRichEditStringId.")) continue;
                if (Enum.TryParse<XtraRichEditStringId>(key.Replace("XtraRichEditStringId.", ""), out XtraRichEditStringId stringId))
                {
                    AddString(stringId, value);
                }

            }
        }
    }
}
