/*
 * Builds the scheduler localizer's string table from the shared Strings resources for the current
 * UI culture. Each key of the form "SchedulerStringId.<member>" adds that member's text; keys with
 * other prefixes or unknown members are skipped.
 */
using System.Collections;
using System.Globalization;
using Obmerio.Wpf.Primitives.DevExpress;

using DevExpress.Xpf.Scheduling.Common;

namespace Obmerio.Wpf.Localizers
{
    public class UnifiedSchedulerLocalizer : SchedulerLocalizer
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

                if (!key.StartsWith("SchedulerStringId.")) continue;
                if (Enum.TryParse<SchedulerStringId>(key.Replace("SchedulerStringId.", ""), out SchedulerStringId stringId))
                {
                    AddString(stringId, value);
                }

            }
        }
    }
}
