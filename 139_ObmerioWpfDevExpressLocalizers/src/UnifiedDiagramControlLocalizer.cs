/*
 * Builds the diagram control's string table from the shared Strings resources. Every key of the
 * form "DiagramControlStringId.<member>" whose member exists in DiagramControlStringId contributes
 * its text; null texts become empty.
 */
using DevExpress.Utils.Localization.Internal;
using Obmerio.Wpf.Primitives.DevExpress;
using System;
using System.Globalization;
using System.Collections;
using System.Resources;
using DevExpress.Diagram.Core.Localization;

namespace Obmerio.Wpf.DevExpress.Localizers;

public class UnifiedDiagramControlLocalizer : DiagramControlLocalizer
{
    protected override void PopulateStringTable()
    {
        CultureInfo culture = CultureInfo.CurrentUICulture;
        ResourceSet set = Strings.ResourceManager.GetResourceSet(culture, true, true);

        foreach (DictionaryEntry entry in set)
        {
            string key = entry.Key.ToString();
            string value = entry.Value == null ? "" : entry.Value.ToString();
            if (key.StartsWith("DiagramControlStringId."))
            {
                // This TryParse overload is case-sensitive, so a member name that differs only in
                // letter case is not added.
                if (Enum.TryParse<DiagramControlStringId>(key.Replace("DiagramControlStringId.", ""), out var id))
                {
                    AddString(id, value);
                }
            }
        }
    }
}
