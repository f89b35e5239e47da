/*
 * Supplies grid control text from the shared Strings resources: PopulateStringTable adds each
 * entry of the current UI culture's set keyed 'GridControlStringId.<member>'.
 */
using DevExpress.Xpf.Grid;
using Obmerio.Wpf.Primitives.DevExpress;
using System.Collections;
using System.Globalization;
using System.Resources;

namespace Obmerio.Wpf.Localizers;

public class UnifiedGridControlLocalizer : GridControlLocalizer
{
    protected override void PopulateStringTable()
    {
        CultureInfo currentCulture = CultureInfo.CurrentUICulture;
        ResourceSet resourceSet = Strings.ResourceManager.GetResourceSet(currentCulture, true, true);
        foreach (DictionaryEntry entry in resourceSet)
        {
            var key = entry.Key.ToString();
            var value = entry.Value == null ? "" : entry.Value.ToString();

            if (key.StartsWith("GridControlStringId."))
            {
                // Unparsable names are skipped; a numeric remainder such as
                // 'GridControlStringId.12' parses to the value 12 whether or not a member has it.
                if (Enum.TryParse<GridControlStringId>(key.Replace("GridControlStringId.", ""), out var sid))
                    AddString(sid!, value);
            }
        }
    }
}
