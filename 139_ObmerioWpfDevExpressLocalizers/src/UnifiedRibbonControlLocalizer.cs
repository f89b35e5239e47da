/*
 * Supplies ribbon control texts from the shared Strings resources, reading the resource set for
 * the UI culture that is current when the table is populated. Keys are filtered by the
 * RibbonControlStringId. prefix and mapped to enum members by name.
 */
using DevExpress.Xpf.Ribbon;
using System;
using System.Collections;
using System.Globalization;
using System.Resources;
using Obmerio.Wpf.Primitives.DevExpress;

namespace Obmerio.Wpf.DevExpress.Localizers
{
    /// <summary>
    /// RibbonControlLocalizer that delegates resource lookups to the shared Strings resource file.
    /// </summary>
    public class UnifiedRibbonControlLocalizer : RibbonControlLocalizer
    {
        /// <inheritdoc/>
        protected override void PopulateStringTable()
        {
            var culture = CultureInfo.CurrentUICulture;
            var resourceSet = Strings.ResourceManager.GetResourceSet(culture, true, true);
            
            foreach (DictionaryEntry entry in resourceSet)
            {
                var key = entry.Key.ToString()!;
                var value = entry.Value == null ? "" : entry.Value.ToString();
                
                if (key.StartsWith("RibbonControlStringId."))
                {
                    // For example, RibbonControlStringId.Foo becomes Foo before parsing, and the
                    // match is case-sensitive because no ignoreCase flag is passed.
                    var enumName = key.Replace("RibbonControlStringId.", "");
                    if (Enum.TryParse<RibbonControlStringId>(enumName, out var id))
                    {
                        AddString(id, value!);
                    }
                }
            }
        }
    }
}
