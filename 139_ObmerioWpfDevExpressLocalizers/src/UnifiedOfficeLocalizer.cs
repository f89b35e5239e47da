/*
 * Populates the office localizer from the shared Strings resources of the current UI culture. Keys
 * prefixed "OfficeStringId." are reduced to a member name and, when it parses to OfficeStringId,
 * added with their text.
 */
using DevExpress.Office.Localization;
using DevExpress.Utils.Localization.Internal;
using Obmerio.Wpf.Primitives.DevExpress;
using System;
using System.Globalization;
using System.Collections;
using System.Resources;

namespace Obmerio.Wpf.DevExpress.Localizers;

public class UnifiedOfficeLocalizer : OfficeLocalizer
{
    protected override void PopulateStringTable()
    {
        CultureInfo culture = CultureInfo.CurrentUICulture;
        // The set belongs to a single culture, so keys present only in a parent culture's file are
        // not enumerated.
        ResourceSet set = Strings.ResourceManager.GetResourceSet(culture, true, true);

        foreach (DictionaryEntry entry in set)
        {
            string key = entry.Key.ToString();
            string value = entry.Value == null ? "" : entry.Value.ToString();
            if (key.StartsWith("OfficeStringId."))
            {
                if (Enum.TryParse<OfficeStringId>(key.Replace("OfficeStringId.", ""), out var id))
                {
                    AddString(id, value);
                }
            }
        }
    }
}
