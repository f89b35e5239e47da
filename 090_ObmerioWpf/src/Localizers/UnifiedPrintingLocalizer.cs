/*
 * Builds the printing string table from the shared Strings resources for the current UI culture,
 * taking only keys prefixed 'PrintingStringId.' that parse to a member.
 */
using DevExpress.Xpf.Printing;
using Obmerio.Wpf.Primitives.DevExpress;
using System.Collections;
using System.Globalization;
using System.Resources;

namespace Obmerio.Wpf.Localizers;

public class UnifiedPrintingLocalizer : PrintingLocalizer
{
    protected override void PopulateStringTable()
    {
        CultureInfo currentCulture = CultureInfo.CurrentUICulture;
        ResourceSet resourceSet = Strings.ResourceManager.GetResourceSet(currentCulture, true, true);
        foreach (DictionaryEntry entry in resourceSet)
        {
            var key = entry.Key.ToString();
            var value = entry.Value == null ? "" : entry.Value.ToString();

            // The prefix check keeps other components' entries in the same resources out of this
            // table.
            if (key.StartsWith("PrintingStringId."))
            {
                if (Enum.TryParse<PrintingStringId>(key.Replace("PrintingStringId.", ""), out var sid))
                    AddString(sid!, value);
            }
        }
    }
}
