/*
 * Builds the NavBar localizer's table from the shared Strings resources for the current UI
 * culture. Entries keyed "NavBarStringId.<member>" whose member parses to NavBarStringId are added
 * with their text.
 */
using DevExpress.Xpf.NavBar;
using DevExpress.Utils.Localization.Internal;
using Obmerio.Wpf.Primitives.DevExpress;
using System;
using System.Globalization;
using System.Collections;
using System.Resources;

namespace Obmerio.Wpf.DevExpress.Localizers;

public class UnifiedNavBarLocalizer : NavBarLocalizer
{
    protected override void PopulateStringTable()
    {
        CultureInfo culture = CultureInfo.CurrentUICulture;
        ResourceSet set = Strings.ResourceManager.GetResourceSet(culture, true, true);

        foreach (DictionaryEntry entry in set)
        {
            string key = entry.Key.ToString();
            string value = entry.Value == null ? "" : entry.Value.ToString();
            if (key.StartsWith("NavBarStringId."))
            {
                // Unknown member names fail TryParse and are ignored, leaving the base localizer's
                // text for those ids.
                if (Enum.TryParse<NavBarStringId>(key.Replace("NavBarStringId.", ""), out var id))
                {
                    AddString(id, value);
                }
            }
        }
    }
}
