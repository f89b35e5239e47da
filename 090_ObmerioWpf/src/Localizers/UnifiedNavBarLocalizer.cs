/*
 * Supplies navigation bar text from the shared Strings resources, adding each
 * 'NavBarStringId.<member>' entry of the resource set for the current UI culture.
 */
using DevExpress.Xpf.NavBar;
using Obmerio.Wpf.Primitives.DevExpress;
using System.Collections;
using System.Globalization;
using System.Resources;

namespace Obmerio.Wpf.Localizers;

public class UnifiedNavBarLocalizer : NavBarLocalizer
{
    protected override void PopulateStringTable()
    {
        CultureInfo currentCulture = CultureInfo.CurrentUICulture;
        ResourceSet resourceSet = Strings.ResourceManager.GetResourceSet(currentCulture, true, true);
        foreach (DictionaryEntry entry in resourceSet)
        {
            var key = entry.Key.ToString();
            var value = entry.Value == null ? "" : entry.Value.ToString();

            if (key.StartsWith("NavBarStringId."))
            {
                // Matching is case-sensitive after the prefix is removed; names that match no
                // member are skipped without error.
                if (Enum.TryParse<NavBarStringId>(key.Replace("NavBarStringId.", ""), out var sid))
                    AddString(sid!, value);
            }
        }
    }
}
