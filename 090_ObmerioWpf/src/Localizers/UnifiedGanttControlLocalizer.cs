/*
 * Builds the Gantt control string table from the shared Strings resources under the current UI
 * culture, taking keys of the form 'GanttControlStringId.<member>'.
 */
using DevExpress.Xpf.Gantt.Localization;
using Obmerio.Wpf.Primitives.DevExpress;
using System.Collections;
using System.Globalization;
using System.Resources;

namespace Obmerio.Wpf.Localizers;

public class UnifiedGanttControlLocalizer : GanttControlLocalizer
{
    protected override void PopulateStringTable()
    {
        CultureInfo currentCulture = CultureInfo.CurrentUICulture;
        ResourceSet resourceSet = Strings.ResourceManager.GetResourceSet(currentCulture, true, true);
        foreach (DictionaryEntry entry in resourceSet)
        {
            var key = entry.Key.ToString();
            // A null resource value becomes an empty string; non-null values, including non-string
            // objects, are turned into text with ToString.
            var value = entry.Value == null ? "" : entry.Value.ToString();

            if (key.StartsWith("GanttControlStringId."))
            {
                if (Enum.TryParse<GanttControlStringId>(key.Replace("GanttControlStringId.", ""), out var sid))
                    AddString(sid!, value);
            }
        }
    }
}
