/*
 * Fills the grid control's string table from the shared Strings resources for the current UI
 * culture. Entries whose key is "GridControlStringId." followed by a GridControlStringId member
 * name are added; all other entries are ignored.
 */
using DevExpress.Xpf.Grid;
using DevExpress.Utils.Localization.Internal;
using Obmerio.Wpf.Primitives.DevExpress;
using System;
using System.Globalization;
using System.Collections;
using System.Resources;

namespace Obmerio.Wpf.DevExpress.Localizers;

public class UnifiedGridControlLocalizer : GridControlLocalizer
{
    protected override void PopulateStringTable()
    {
        CultureInfo culture = CultureInfo.CurrentUICulture;
        ResourceSet set = Strings.ResourceManager.GetResourceSet(culture, true, true);

        foreach (DictionaryEntry entry in set)
        {
            string key = entry.Key.ToString();
            string value = entry.Value == null ? "" : entry.Value.ToString();
            if (key.StartsWith("GridControlStringId."))
            {
                // If parsing fails, the entry is skipped and the grid keeps whatever text its base
                // localizer supplies for that id.
                if (Enum.TryParse<GridControlStringId>(key.Replace("GridControlStringId.", ""), out var id))
                {
                    AddString(id, value);
                }
            }
        }
    }
}
