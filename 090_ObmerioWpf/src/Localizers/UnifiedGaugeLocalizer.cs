/*
 * Fills the gauge string table from the shared Strings resources, reading the current UI culture's
 * resource set and keeping only 'GaugeStringId.' keys that name a member.
 */
using DevExpress.Xpf.Gauges.Localization;
using Obmerio.Wpf.Primitives.DevExpress;
using System.Collections;
using System.Globalization;
using System.Resources;

namespace Obmerio.Wpf.Localizers;

public class UnifiedGaugeLocalizer : GaugeLocalizer
{
    protected override void PopulateStringTable()
    {
        CultureInfo currentCulture = CultureInfo.CurrentUICulture;
        // Both true flags let the manager create the set on demand and fall back through parent
        // cultures.
        ResourceSet resourceSet = Strings.ResourceManager.GetResourceSet(currentCulture, true, true);
        foreach (DictionaryEntry entry in resourceSet)
        {
            var key = entry.Key.ToString();
            var value = entry.Value == null ? "" : entry.Value.ToString();

            if (key.StartsWith("GaugeStringId."))
            {
                if (Enum.TryParse<GaugeStringId>(key.Replace("GaugeStringId.", ""), out var sid))
                    AddString(sid!, value);
            }
        }
    }
}
