/*
 * Fills the hamburger menu string table from the shared Strings resources for the current UI
 * culture, taking keys prefixed 'HamburgerMenuStringId.' that parse to a member.
 */
using DevExpress.Xpf.WindowsUI;
using Obmerio.Wpf.Primitives.DevExpress;
using System.Collections;
using System.Globalization;
using System.Resources;

namespace Obmerio.Wpf.Localizers;

public class UnifiedHamburgerMenuLocalizer : HamburgerMenuLocalizer
{
    protected override void PopulateStringTable()
    {
        CultureInfo currentCulture = CultureInfo.CurrentUICulture;
        ResourceSet resourceSet = Strings.ResourceManager.GetResourceSet(currentCulture, true, true);
        foreach (DictionaryEntry entry in resourceSet)
        {
            var key = entry.Key.ToString();
            var value = entry.Value == null ? "" : entry.Value.ToString();

            // The same resources also hold other components' keys, so this prefix selects this
            // component's share and ignores the rest.
            if (key.StartsWith("HamburgerMenuStringId."))
            {
                if (Enum.TryParse<HamburgerMenuStringId>(key.Replace("HamburgerMenuStringId.", ""), out var sid))
                    AddString(sid!, value);
            }
        }
    }
}
