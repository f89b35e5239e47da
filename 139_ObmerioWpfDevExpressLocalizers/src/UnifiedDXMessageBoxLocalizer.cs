/*
 * Replaces DXMessageBox texts with strings from the shared Strings resources for the current UI
 * culture. Only keys prefixed "DXMessageBoxStringId." whose remainder parses to a
 * DXMessageBoxStringId are added.
 */
using DevExpress.Xpf.Core;
using DevExpress.Utils.Localization.Internal;
using Obmerio.Wpf.Primitives.DevExpress;
using System;
using System.Globalization;
using System.Collections;
using System.Resources;

namespace Obmerio.Wpf.DevExpress.Localizers;

public class UnifiedDXMessageBoxLocalizer : DXMessageBoxLocalizer
{
    protected override void PopulateStringTable()
    {
        CultureInfo culture = CultureInfo.CurrentUICulture;
        // With both flags true, the set is loaded on demand and falls back along the culture's
        // parent chain when the exact culture has none.
        ResourceSet set = Strings.ResourceManager.GetResourceSet(culture, true, true);

        foreach (DictionaryEntry entry in set)
        {
            string key = entry.Key.ToString();
            string value = entry.Value == null ? "" : entry.Value.ToString();
            if (key.StartsWith("DXMessageBoxStringId."))
            {
                if (Enum.TryParse<DXMessageBoxStringId>(key.Replace("DXMessageBoxStringId.", ""), out var id))
                {
                    AddString(id, value);
                }
            }
        }
    }
}
