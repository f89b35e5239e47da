/*
 * Loads ribbon control strings from the shared Strings resources for the current UI culture into
 * the DevExpress ribbon localizer. Only keys prefixed "RibbonControlStringId." whose remainder
 * parses as a RibbonControlStringId are added.
 */
using System.Collections;
using System.Globalization;
using Obmerio.Wpf.Primitives.DevExpress;

using DevExpress.Xpf.Ribbon;

namespace Obmerio.Wpf.Localizers
{
    public class UnifiedRibbonControlLocalizer : RibbonControlLocalizer
    {
        protected override void PopulateStringTable()
        {
            //Populate the string table with the components string table

            CultureInfo culture = CultureInfo.CurrentUICulture;
            var resourceSet = Strings.ResourceManager.GetResourceSet(culture, true, true);

            foreach (DictionaryEntry resource in resourceSet)
            {
                var key = resource.Key.ToString();
                // A null resource value is added as an empty string rather than skipped.
                var value = resource.Value == null ? "" : resource.Value.ToString();

                if (!key.StartsWith("RibbonControlStringId.")) continue;
                if (Enum.TryParse<RibbonControlStringId>(key.Replace("RibbonControlStringId.", ""), out RibbonControlStringId stringId))
                {
                    AddString(stringId, value);
                }

            }
        }
    }
}
