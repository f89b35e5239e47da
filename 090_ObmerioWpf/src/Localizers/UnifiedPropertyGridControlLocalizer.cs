/*
 * Fills the DevExpress property grid localizer's string table from the shared Strings resources
 * for the current UI culture. Each resource whose key is "PropertyGridControlStringID." plus an
 * enum member name supplies that string; other keys are skipped.
 */
using System.Collections;
using System.Globalization;
using Obmerio.Wpf.Primitives.DevExpress;

using DevExpress.Xpf.PropertyGrid;

namespace Obmerio.Wpf.Localizers
{
    public class UnifiedPropertyGridControlLocalizer : PropertyGridControlLocalizer
    {
        protected override void PopulateStringTable()
        {
            //Populate the string table with the components string table

            CultureInfo culture = CultureInfo.CurrentUICulture;
            var resourceSet = Strings.ResourceManager.GetResourceSet(culture, true, true);

            foreach (DictionaryEntry resource in resourceSet)
            {
                var key = resource.Key.ToString();
                var value = resource.Value == null ? "" : resource.Value.ToString();

                if (!key.StartsWith("PropertyGridControlStringID.")) continue;
                // Enum.TryParse is case-sensitive and also accepts numbers, so
                // "PropertyGridControlStringID.3" sets the entry for numeric value 3.
                if (Enum.TryParse<PropertyGridControlStringID>(key.Replace("PropertyGridControlStringID.", ""), out PropertyGridControlStringID stringId))
                {
                    AddString(stringId, value);
                }

            }
        }
    }
}
