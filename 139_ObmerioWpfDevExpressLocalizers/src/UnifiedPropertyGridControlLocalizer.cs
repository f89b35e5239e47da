/*
 * Fills the property grid's string table from the shared Strings resources of the current UI
 * culture. Each resource key carrying the PropertyGridControlStringID. prefix is matched to an
 * enum member by name, and keys with other prefixes or unknown names are skipped.
 */
using DevExpress.Xpf.PropertyGrid;
using System;
using System.Collections;
using System.Globalization;
using System.Resources;
using Obmerio.Wpf.Primitives.DevExpress;

namespace Obmerio.Wpf.DevExpress.Localizers
{
    /// <summary>
    /// PropertyGridControlLocalizer that delegates resource lookups to the shared Strings resource file.
    /// </summary>
    public class UnifiedPropertyGridControlLocalizer : PropertyGridControlLocalizer
    {
        /// <inheritdoc/>
        protected override void PopulateStringTable()
        {
            var culture = CultureInfo.CurrentUICulture;
            var resourceSet = Strings.ResourceManager.GetResourceSet(culture, true, true);
            
            foreach (DictionaryEntry entry in resourceSet)
            {
                var key = entry.Key.ToString()!;
                // A null resource value is stored as an empty string rather than skipped.
                var value = entry.Value == null ? "" : entry.Value.ToString();
                
                if (key.StartsWith("PropertyGridControlStringID."))
                {
                    var enumName = key.Replace("PropertyGridControlStringID.", "");
                    // For example, PropertyGridControlStringID.Foo yields Foo, which must match a
                    // member name with exact casing.
                    if (Enum.TryParse<PropertyGridControlStringID>(enumName, out var id))
                    {
                        AddString(id, value!);
                    }
                }
            }
        }
    }
}
