/*
 * Populates the conditional-formatting localizer from the Strings resources of the current UI
 * culture. Each "ConditionalFormattingStringId.<member>" key is mapped to that enum member
 * together with its text.
 */
using DevExpress.Xpf.Core.ConditionalFormatting;
using DevExpress.Utils.Localization.Internal;
using Obmerio.Wpf.Primitives.DevExpress;
using System;
using System.Globalization;
using System.Collections;
using System.Resources;

namespace Obmerio.Wpf.DevExpress.Localizers;

public class UnifiedConditionalFormattingLocalizer : ConditionalFormattingLocalizer
{
    protected override void PopulateStringTable()
    {
        CultureInfo culture = CultureInfo.CurrentUICulture;
        ResourceSet set = Strings.ResourceManager.GetResourceSet(culture, true, true);

        foreach (DictionaryEntry entry in set)
        {
            string key = entry.Key.ToString();
            // A null resource value becomes an empty string rather than being dropped.
            string value = entry.Value == null ? "" : entry.Value.ToString();
            if (key.StartsWith("ConditionalFormattingStringId."))
            {
                // A key with the prefix but an unknown member name fails TryParse and is skipped
                // silently.
                if (Enum.TryParse<ConditionalFormattingStringId>(key.Replace("ConditionalFormattingStringId.", ""), out var id))
                {
                    AddString(id, value);
                }
            }
        }
    }
}
