/*
 * Populates spreadsheet texts keyed by XtraSpreadsheetStringId from the shared Strings resources.
 * Keys that belong to other localizers in the same file fail the XtraSpreadsheetStringId. prefix
 * check. Keys with the prefix but an unknown member name fail TryParse, and both kinds are
 * skipped.
 */
using DevExpress.XtraSpreadsheet.Localization;
using System;
using System.Collections;
using System.Globalization;
using System.Resources;
using Obmerio.Wpf.Primitives.DevExpress;

namespace Obmerio.Wpf.DevExpress.Localizers
{
    /// <summary>
    /// XtraSpreadsheetLocalizer that delegates resource lookups to the shared Strings resource file.
    /// </summary>
    public class UnifiedXtraSpreadsheetLocalizer : XtraSpreadsheetLocalizer
    {
        /// <inheritdoc/>
        protected override void PopulateStringTable()
        {
            var culture = CultureInfo.CurrentUICulture;
            var resourceSet = Strings.ResourceManager.GetResourceSet(culture, true, true);
            
            foreach (DictionaryEntry entry in resourceSet)
            {
                var key = entry.Key.ToString()!;
                var value = entry.Value == null ? "" : entry.Value.ToString();
                
                if (key.StartsWith("XtraSpreadsheetStringId."))
                {
                    var enumName = key.Replace("XtraSpreadsheetStringId.", "");
                    // For example, XtraSpreadsheetStringId.Foo is parsed as Foo and matched
                    // against member names with exact casing.
                    if (Enum.TryParse<XtraSpreadsheetStringId>(enumName, out var id))
                    {
                        AddString(id, value!);
                    }
                }
            }
        }
    }
}
