/*
 * Feeds docking-suite strings from the shared Strings resources for the current UI culture into
 * the localizer. Only keys carrying the "DockingStringId." prefix and naming a DockingStringId
 * member are used.
 */
using DevExpress.Xpf.Docking.Base;
using DevExpress.Utils.Localization.Internal;
using Obmerio.Wpf.Primitives.DevExpress;
using System;
using System.Globalization;
using System.Collections;
using System.Resources;

namespace Obmerio.Wpf.DevExpress.Localizers;

public class UnifiedDockingLocalizer : DockingLocalizer
{
    protected override void PopulateStringTable()
    {
        CultureInfo culture = CultureInfo.CurrentUICulture;
        ResourceSet set = Strings.ResourceManager.GetResourceSet(culture, true, true);

        foreach (DictionaryEntry entry in set)
        {
            string key = entry.Key.ToString();
            string value = entry.Value == null ? "" : entry.Value.ToString();
            if (key.StartsWith("DockingStringId."))
            {
                // For a key "DockingStringId.<member>", Replace removes the prefix wherever it
                // occurs, leaving "<member>"; TryParse then turns that into the id passed to
                // AddString.
                if (Enum.TryParse<DockingStringId>(key.Replace("DockingStringId.", ""), out var id))
                {
                    AddString(id, value);
                }
            }
        }
    }
}
