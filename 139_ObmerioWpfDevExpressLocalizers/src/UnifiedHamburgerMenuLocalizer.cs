/*
 * Supplies hamburger menu strings from the shared Strings resources for the current UI culture.
 * Only keys prefixed "HamburgerMenuStringId." whose remainder is a HamburgerMenuStringId member
 * are added; null texts become empty.
 */
using DevExpress.Xpf.WindowsUI;
using DevExpress.Utils.Localization.Internal;
using Obmerio.Wpf.Primitives.DevExpress;
using System;
using System.Globalization;
using System.Collections;
using System.Resources;

namespace Obmerio.Wpf.DevExpress.Localizers;

public class UnifiedHamburgerMenuLocalizer : HamburgerMenuLocalizer
{
    protected override void PopulateStringTable()
    {
        CultureInfo culture = CultureInfo.CurrentUICulture;
        // With tryParents true, the set falls back to the nearest parent culture that has
        // resources.
        ResourceSet set = Strings.ResourceManager.GetResourceSet(culture, true, true);

        foreach (DictionaryEntry entry in set)
        {
            string key = entry.Key.ToString();
            string value = entry.Value == null ? "" : entry.Value.ToString();
            if (key.StartsWith("HamburgerMenuStringId."))
            {
                if (Enum.TryParse<HamburgerMenuStringId>(key.Replace("HamburgerMenuStringId.", ""), out var id))
                {
                    AddString(id, value);
                }
            }
        }
    }
}
