/*
 * Loads ChartLocalizer strings from the shared Strings resources. Each entry whose key starts with
 * "ChartStringId." and whose remainder names a ChartStringId member is added to the table; all
 * other entries are ignored.
 */
using DevExpress.Xpf.Charts.Localization;
using DevExpress.Utils.Localization.Internal;
using Obmerio.Wpf.Primitives.DevExpress;
using System;
using System.Globalization;
using System.Collections;
using System.Resources;

namespace Obmerio.Wpf.DevExpress.Localizers;

public class UnifiedChartLocalizer : ChartLocalizer
{
    protected override void PopulateStringTable()
    {
        CultureInfo culture = CultureInfo.CurrentUICulture;
        // The culture is read once per population, so the table keeps this language until a new
        // instance is created.
        ResourceSet set = Strings.ResourceManager.GetResourceSet(culture, true, true);

        foreach (DictionaryEntry entry in set)
        {
            string key = entry.Key.ToString();
            string value = entry.Value == null ? "" : entry.Value.ToString();
            if (key.StartsWith("ChartStringId."))
            {
                if (Enum.TryParse<ChartStringId>(key.Replace("ChartStringId.", ""), out var id))
                {
                    AddString(id, value);
                }
            }
        }
    }
}
