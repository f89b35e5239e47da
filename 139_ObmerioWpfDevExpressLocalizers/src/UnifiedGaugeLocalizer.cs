/*
 * Populates the gauge localizer from the shared Strings resources for the current UI culture. Keys
 * prefixed "GaugeStringId." are reduced to a member name and, if it parses, added with their text.
 */
using DevExpress.Xpf.Gauges.Localization;
using DevExpress.Utils.Localization.Internal;
using Obmerio.Wpf.Primitives.DevExpress;
using System;
using System.Globalization;
using System.Collections;
using System.Resources;

namespace Obmerio.Wpf.DevExpress.Localizers;

public class UnifiedGaugeLocalizer : GaugeLocalizer
{
    protected override void PopulateStringTable()
    {
        CultureInfo culture = CultureInfo.CurrentUICulture;
        ResourceSet set = Strings.ResourceManager.GetResourceSet(culture, true, true);

        foreach (DictionaryEntry entry in set)
        {
            string key = entry.Key.ToString();
            string value = entry.Value == null ? "" : entry.Value.ToString();
            if (key.StartsWith("GaugeStringId."))
            {
                // Enum.TryParse also accepts numeric text, so a suffix made of digits yields the
                // matching underlying value.
                if (Enum.TryParse<GaugeStringId>(key.Replace("GaugeStringId.", ""), out var id))
                {
                    AddString(id, value);
                }
            }
        }
    }
}
