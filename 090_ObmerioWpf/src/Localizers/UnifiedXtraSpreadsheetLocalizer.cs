/*
 * Builds the XtraSpreadsheet localizer's string table from the shared Strings resources for the
 * current UI culture. A key "XtraSpreadsheetStringId.<member>" provides the text for that member,
 * and keys with other prefixes or with members that do not parse are ignored.
 */
using System.Collections;
using System.Globalization;
using Obmerio.Wpf.Primitives.DevExpress;

using DevExpress.XtraSpreadsheet;
using DevExpress.XtraSpreadsheet.Localization;

namespace Obmerio.Wpf.Localizers
{
    public class UnifiedXtraSpreadsheetLocalizer : XtraSpreadsheetLocalizer
    {
        protected override void PopulateStringTable()
        {
            //Populate the string table with the components string table

            CultureInfo culture = CultureInfo.CurrentUICulture;
            // With tryParents, a culture lacking its own resources uses a parent culture's set,
            // e.g. az-Latn-AZ can fall back to az-Latn, az, then the neutral resources.
            var resourceSet = Strings.ResourceManager.GetResourceSet(culture, true, true);

            foreach (DictionaryEntry resource in resourceSet)
            {
                var key = resource.Key.ToString();
                var value = resource.Value == null ? "" : resource.Value.ToString();

                if (!key.StartsWith("XtraSpreadsheetStringId.")) continue;
                if (Enum.TryParse<XtraSpreadsheetStringId>(key.Replace("XtraSpreadsheetStringId.", ""), out XtraSpreadsheetStringId stringId))
                {
                    AddString(stringId, value);
                }

            }
        }
    }
}
