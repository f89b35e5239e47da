/*
 * Fills the chart string table from the shared Strings resources, taking only entries whose keys
 * begin with 'ChartStringId.' in the resource set chosen for the current UI culture.
 */
using DevExpress.Xpf.Charts.Localization;
using Obmerio.Wpf.Primitives.DevExpress;
using System.Collections;
using System.Globalization;
using System.Resources;

namespace Obmerio.Wpf.Localizers;

public class UnifiedChartLocalizer : ChartLocalizer
{
    protected override void PopulateStringTable()
    {
        CultureInfo currentCulture = CultureInfo.CurrentUICulture;
        // Passing true for both flags lets the manager load the set and fall back to a parent
        // culture's set when the exact culture has none.
        ResourceSet resourceSet = Strings.ResourceManager.GetResourceSet(currentCulture, true, true);
        foreach (DictionaryEntry entry in resourceSet)
        {
            var key = entry.Key.ToString();
            var value = entry.Value == null ? "" : entry.Value.ToString();

            if (key.StartsWith("ChartStringId."))
            {
                if (Enum.TryParse<ChartStringId>(key.Replace("ChartStringId.", ""), out var sid))
                    AddString(sid!, value);
            }
        }
    }
}
