/*
 * Builds the office string table from the shared Strings resources for the current UI culture,
 * using every key that reads 'OfficeStringId.' plus a member name and skipping keys that name no
 * member.
 */
using DevExpress.Office.Localization;
using Obmerio.Wpf.Primitives.DevExpress;
using System.Collections;
using System.Globalization;
using System.Resources;

namespace Obmerio.Wpf.Localizers;

public class UnifiedOfficeLocalizer : OfficeLocalizer
{
    protected override void PopulateStringTable()
    {
        CultureInfo currentCulture = CultureInfo.CurrentUICulture;
        ResourceSet resourceSet = Strings.ResourceManager.GetResourceSet(currentCulture, true, true);
        foreach (DictionaryEntry entry in resourceSet)
        {
            var key = entry.Key.ToString();
            // Null values are stored as empty strings rather than skipped.
            var value = entry.Value == null ? "" : entry.Value.ToString();

            if (key.StartsWith("OfficeStringId."))
            {
                if (Enum.TryParse<OfficeStringId>(key.Replace("OfficeStringId.", ""), out var sid))
                    AddString(sid!, value);
            }
        }
    }
}
