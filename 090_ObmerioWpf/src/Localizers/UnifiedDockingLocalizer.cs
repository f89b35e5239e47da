/*
 * Fills the docking string table from the shared Strings resources for the current UI culture,
 * keeping only keys prefixed 'DockingStringId.' that parse to a member.
 */
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Docking.Base;
using Obmerio.Wpf.Primitives.DevExpress;
using System.Collections;
using System.Globalization;
using System.Resources;

namespace Obmerio.Wpf.Localizers;

public class UnifiedDockingLocalizer : DockingLocalizer
{
    protected override void PopulateStringTable()
    {
        CultureInfo currentCulture = CultureInfo.CurrentUICulture;
        // Only this one resource set is enumerated; with fallback enabled it may be a parent
        // culture's set when the exact culture has none.
        ResourceSet resourceSet = Strings.ResourceManager.GetResourceSet(currentCulture, true, true);
        foreach (DictionaryEntry entry in resourceSet)
        {
            var key = entry.Key.ToString();
            var value = entry.Value == null ? "" : entry.Value.ToString();

            if (key.StartsWith("DockingStringId."))
            {
                if (Enum.TryParse<DockingStringId>(key.Replace("DockingStringId.", ""), out var sid))
                    AddString(sid!, value);
            }
        }
    }
}
