/*
 * Supplies bars text from the shared Strings resources: when the base class asks for its string
 * table, entries keyed 'BarsStringId.<member>' in the resource set for the current UI culture are
 * added.
 */
using DevExpress.Xpf.Bars;
using Obmerio.Wpf.Primitives.DevExpress;
using System.Collections;
using System.Globalization;
using System.Resources;

namespace Obmerio.Wpf.Localizers;

public class UnifiedBarsLocalizer : BarsLocalizer
{
    protected override void PopulateStringTable()
    {
        CultureInfo currentCulture = CultureInfo.CurrentUICulture;
        ResourceSet resourceSet = Strings.ResourceManager.GetResourceSet(currentCulture, true, true);
        foreach (DictionaryEntry entry in resourceSet)
        {
            var key = entry.Key.ToString();
            var value = entry.Value == null ? "" : entry.Value.ToString();

            if (key.StartsWith("BarsStringId."))
            {
                // The prefix is stripped, so 'BarsStringId.X' parses as X; names that match no
                // member are skipped without error.
                if (Enum.TryParse<BarsStringId>(key.Replace("BarsStringId.", ""), out var sid))
                    AddString(sid!, value);
            }
        }
    }
}
