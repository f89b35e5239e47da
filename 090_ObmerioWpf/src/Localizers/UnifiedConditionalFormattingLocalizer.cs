/*
 * Builds the conditional formatting string table from the shared Strings resources for the current
 * UI culture, mapping each 'ConditionalFormattingStringId.<member>' key onto that enum.
 */
using DevExpress.Xpf.Core.ConditionalFormatting;
using Obmerio.Wpf.Primitives.DevExpress;
using System.Collections;
using System.Globalization;
using System.Resources;

namespace Obmerio.Wpf.Localizers;

public class UnifiedConditionalFormattingLocalizer : ConditionalFormattingLocalizer
{
    protected override void PopulateStringTable()
    {
        CultureInfo currentCulture = CultureInfo.CurrentUICulture;
        ResourceSet resourceSet = Strings.ResourceManager.GetResourceSet(currentCulture, true, true);
        foreach (DictionaryEntry entry in resourceSet)
        {
            var key = entry.Key.ToString();
            // A null resource value is stored as an empty string rather than dropped.
            var value = entry.Value == null ? "" : entry.Value.ToString();

            if (key.StartsWith("ConditionalFormattingStringId."))
            {
                // Keys whose remainder names no member are skipped.
                if (Enum.TryParse<ConditionalFormattingStringId>(key.Replace("ConditionalFormattingStringId.", ""), out var sid))
                    AddString(sid!, value);
            }
        }
    }
}
