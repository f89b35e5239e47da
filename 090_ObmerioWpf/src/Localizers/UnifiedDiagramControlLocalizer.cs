/*
 * Sources diagram control text from the shared Strings resources, adding an entry for every key in
 * the current UI culture's set that reads 'DiagramControlStringId.' plus a member name.
 */
using DevExpress.Diagram.Core.Localization;
using Obmerio.Wpf.Primitives.DevExpress;
using System.Collections;
using System.Globalization;
using System.Resources;

namespace Obmerio.Wpf.Localizers;

public class UnifiedDiagramControlLocalizer : DiagramControlLocalizer
{
    protected override void PopulateStringTable()
    {
        // The culture is read when the table is populated, so the result reflects whichever UI
        // culture is current at that moment.
        CultureInfo currentCulture = CultureInfo.CurrentUICulture;
        ResourceSet resourceSet = Strings.ResourceManager.GetResourceSet(currentCulture, true, true);
        foreach (DictionaryEntry entry in resourceSet)
        {
            var key = entry.Key.ToString();
            var value = entry.Value == null ? "" : entry.Value.ToString();

            if (key.StartsWith("DiagramControlStringId."))
            {
                if (Enum.TryParse<DiagramControlStringId>(key.Replace("DiagramControlStringId.", ""), out var sid))
                    AddString(sid!, value);
            }
        }
    }
}
