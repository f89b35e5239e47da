/*
 * Populates the WPF spreadsheet localizer's strings from the shared Strings resources of the
 * current UI culture. Resource keys shaped "SpreadsheetControlStringId.<member>" supply the text
 * for that SpreadsheetControlStringId member, and any other key is skipped.
 */
using System.Collections;
using System.Globalization;
using Obmerio.Wpf.Primitives.DevExpress;

using DevExpress.Xpf.Spreadsheet;
using DevExpress.Xpf.Spreadsheet.Localization;

namespace Obmerio.Wpf.Localizers
{

    public class UnifiedXpfSpreadsheetLocalizer : XpfSpreadsheetLocalizer
    {
        protected override void PopulateStringTable()
        {
            //Populate the string table with the components string table

            CultureInfo culture = CultureInfo.CurrentUICulture;
            var resourceSet = Strings.ResourceManager.GetResourceSet(culture, true, true);

            // Every entry of the resource set is scanned; an unmatched key costs only the
            // StartsWith check below.
            foreach (DictionaryEntry resource in resourceSet)
            {
                var key = resource.Key.ToString();
                var value = resource.Value == null ? "" : resource.Value.ToString();

                if (!key.StartsWith("SpreadsheetControlStringId.")) continue;
                if (Enum.TryParse<SpreadsheetControlStringId>(key.Replace("SpreadsheetControlStringId.", ""), out SpreadsheetControlStringId stringId))
                {
                    AddString(stringId, value);
                }

            }
        }
    }
}
