/*
 * Fills the pivot grid string table from the shared Strings resources, keeping entries of the
 * current UI culture's set keyed 'PivotGridStringId.<member>'.
 */
using DevExpress.XtraPivotGrid.Localization;
using Obmerio.Wpf.Primitives.DevExpress;
using System.Collections;
using System.Globalization;
using System.Resources;

namespace Obmerio.Wpf.Localizers;

public class UnifiedPivotGridLocalizer : PivotGridLocalizer
{
    protected override void PopulateStringTable()
    {
        CultureInfo currentCulture = CultureInfo.CurrentUICulture;
        // The manager may load the set and fall back to a parent culture's set if the exact
        // culture has none; only that one set is read.
        ResourceSet resourceSet = Strings.ResourceManager.GetResourceSet(currentCulture, true, true);
        foreach (DictionaryEntry entry in resourceSet)
        {
            var key = entry.Key.ToString();
            var value = entry.Value == null ? "" : entry.Value.ToString();

            if (key.StartsWith("PivotGridStringId."))
            {
                if (Enum.TryParse<PivotGridStringId>(key.Replace("PivotGridStringId.", ""), out var sid))
                    AddString(sid!, value);
            }
        }
    }
}
