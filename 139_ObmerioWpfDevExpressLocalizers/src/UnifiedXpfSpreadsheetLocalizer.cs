/*
 * Fills the spreadsheet control's string table from the shared Strings resources of the current UI
 * culture. Entries whose key starts with SpreadsheetControlStringId. are stripped of that prefix
 * and parsed into SpreadsheetControlStringId. Each successful parse goes to AddString with the
 * resource text.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Resources;
using DevExpress.Xpf.Spreadsheet;
using DevExpress.Xpf.Spreadsheet.Localization;
using Obmerio.Wpf.Primitives.DevExpress;

namespace Obmerio.Wpf.DevExpress.Localizers
{
    /// <summary>
    /// XpfSpreadsheetLocalizer that delegates resource lookups to the shared Strings resource file.
    /// </summary>
    public class UnifiedXpfSpreadsheetLocalizer : XpfSpreadsheetLocalizer
    {
        /// <inheritdoc/>
        protected override void PopulateStringTable()
        {
            var culture = CultureInfo.CurrentUICulture;
            var resourceSet = Strings.ResourceManager.GetResourceSet(culture, true, true);
            
            foreach (DictionaryEntry entry in resourceSet)
            {
                var key = entry.Key.ToString()!;
                // A null value is stored as an empty string, and any other value is converted with
                // ToString.
                var value = entry.Value == null ? "" : entry.Value.ToString();
                
                if (key.StartsWith("SpreadsheetControlStringId."))
                {
                    var enumName = key.Replace("SpreadsheetControlStringId.", "");
                    // Names that do not parse are dropped silently.
                    if (Enum.TryParse<SpreadsheetControlStringId>(enumName, out var id))
                    {
                        AddString(id, value!);
                    }
                }
            }
        }
    }
}
