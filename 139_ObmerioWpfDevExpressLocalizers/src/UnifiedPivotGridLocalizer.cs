/*
 * Loads pivot grid strings from the shared Strings resources for the current UI culture. Entries
 * whose key starts with "PivotGridStringId." and whose remainder parses to a PivotGridStringId
 * member are added.
 */
using DevExpress.XtraPivotGrid.Localization;
using DevExpress.Utils.Localization.Internal;
using Obmerio.Wpf.Primitives.DevExpress;
using System;
using System.Globalization;
using System.Collections;
using System.Resources;

namespace Obmerio.Wpf.DevExpress.Localizers;

public class UnifiedPivotGridLocalizer : PivotGridLocalizer
{
    protected override void PopulateStringTable()
    {
        CultureInfo culture = CultureInfo.CurrentUICulture;
        // The culture is captured at population time, so later culture switches need a new
        // instance, which Register creates.
        ResourceSet set = Strings.ResourceManager.GetResourceSet(culture, true, true);

        foreach (DictionaryEntry entry in set)
        {
            string key = entry.Key.ToString();
            string value = entry.Value == null ? "" : entry.Value.ToString();
            if (key.StartsWith("PivotGridStringId."))
            {
                if (Enum.TryParse<PivotGridStringId>(key.Replace("PivotGridStringId.", ""), out var id))
                {
                    AddString(id, value);
                }
            }
        }
    }
}
