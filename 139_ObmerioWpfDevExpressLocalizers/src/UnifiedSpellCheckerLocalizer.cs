/*
 * Feeds spell checker texts from the shared Strings resources into the localizer's string table.
 * Each call reads the current UI culture's resource set and keeps keys starting with
 * SpellCheckerStringId.. It strips that prefix and adds the value under the parsed enum id.
 */
using DevExpress.XtraSpellChecker.Localization;
using System;
using System.Collections;
using System.Globalization;
using System.Resources;
using Obmerio.Wpf.Primitives.DevExpress;

namespace Obmerio.Wpf.DevExpress.Localizers
{
    /// <summary>
    /// SpellCheckerLocalizer that delegates resource lookups to the shared Strings resource file.
    /// </summary>
    public class UnifiedSpellCheckerLocalizer : SpellCheckerLocalizer
    {
        /// <inheritdoc/>
        protected override void PopulateStringTable()
        {
            var culture = CultureInfo.CurrentUICulture;
            // Setting tryParents to true lets a culture with no resources of its own use those of
            // its parent cultures.
            var resourceSet = Strings.ResourceManager.GetResourceSet(culture, true, true);
            
            foreach (DictionaryEntry entry in resourceSet)
            {
                var key = entry.Key.ToString()!;
                var value = entry.Value == null ? "" : entry.Value.ToString();
                
                if (key.StartsWith("SpellCheckerStringId."))
                {
                    var enumName = key.Replace("SpellCheckerStringId.", "");
                    if (Enum.TryParse<SpellCheckerStringId>(enumName, out var id))
                    {
                        AddString(id, value!);
                    }
                }
            }
        }
    }
}
