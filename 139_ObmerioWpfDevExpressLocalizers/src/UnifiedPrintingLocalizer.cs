/*
 * Populates the printing localizer from the shared Strings resources of the current UI culture.
 * Keys prefixed "PrintingStringId." are stripped, parsed to PrintingStringId, and added with their
 * text.
 */
using DevExpress.Xpf.Printing;
using DevExpress.Utils.Localization.Internal;
using Obmerio.Wpf.Primitives.DevExpress;
using System;
using System.Globalization;
using System.Collections;
using System.Resources;

namespace Obmerio.Wpf.DevExpress.Localizers;

public class UnifiedPrintingLocalizer : PrintingLocalizer
{
    protected override void PopulateStringTable()
    {
        CultureInfo culture = CultureInfo.CurrentUICulture;
        ResourceSet set = Strings.ResourceManager.GetResourceSet(culture, true, true);

        foreach (DictionaryEntry entry in set)
        {
            string key = entry.Key.ToString();
            string value = entry.Value == null ? "" : entry.Value.ToString();
            // Entries without this prefix belong to other localizers sharing the same resource
            // file and are skipped.
            if (key.StartsWith("PrintingStringId."))
            {
                if (Enum.TryParse<PrintingStringId>(key.Replace("PrintingStringId.", ""), out var id))
                {
                    AddString(id, value);
                }
            }
        }
    }
}
