/*
 * Fills the Bars localizer's string table from the shared Strings resources for the current UI
 * culture. Only entries keyed "BarsStringId.<member>" are kept, and only when the remainder parses
 * to a BarsStringId value.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Resources;
using DevExpress.Utils.Localization.Internal;
using DevExpress.Xpf.Bars;
using Obmerio.Wpf.Primitives.DevExpress;

namespace Obmerio.Wpf.DevExpress.Localizers;

public class UnifiedBarsLocalizer : BarsLocalizer
{
    protected override void PopulateStringTable()
    {
        CultureInfo culture = CultureInfo.CurrentUICulture;
        // Because tryParents is true, the set comes from the nearest culture in the parent chain
        // that has resources.
        ResourceSet set = Strings.ResourceManager.GetResourceSet(culture, true, true);

        foreach (DictionaryEntry entry in set)
        {
            string key = entry.Key.ToString();
            // A null resource value is stored as an empty string instead of being skipped.
            string value = entry.Value == null ? "" : entry.Value.ToString();
            if (key.StartsWith("BarsStringId."))
            {
                if (Enum.TryParse<BarsStringId>(key.Replace("BarsStringId.", ""), out var id))
                {
                    AddString(id, value);
                }
            }
        }
    }
}
