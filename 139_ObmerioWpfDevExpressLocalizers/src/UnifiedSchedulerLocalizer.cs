/*
 * Fills the scheduler's string table from the shared Strings resources of the current UI culture.
 * Other localizers read the same resource file, so the SchedulerStringId. prefix is what keeps
 * only scheduler entries here. Each remaining name must parse to a SchedulerStringId.
 */
using DevExpress.Xpf.Scheduling.Common;
using System;
using System.Collections;
using System.Globalization;
using System.Resources;
using Obmerio.Wpf.Primitives.DevExpress;

namespace Obmerio.Wpf.DevExpress.Localizers
{
    /// <summary>
    /// SchedulerLocalizer that delegates resource lookups to the shared Strings resource file.
    /// </summary>
    public class UnifiedSchedulerLocalizer : SchedulerLocalizer
    {
        /// <inheritdoc/>
        protected override void PopulateStringTable()
        {
            var culture = CultureInfo.CurrentUICulture;
            var resourceSet = Strings.ResourceManager.GetResourceSet(culture, true, true);
            
            foreach (DictionaryEntry entry in resourceSet)
            {
                var key = entry.Key.ToString()!;
                // Null values become empty strings, so such an entry is still added, with blank
                // text.
                var value = entry.Value == null ? "" : entry.Value.ToString();
                
                if (key.StartsWith("SchedulerStringId."))
                {
                    var enumName = key.Replace("SchedulerStringId.", "");
                    if (Enum.TryParse<SchedulerStringId>(enumName, out var id))
                    {
                        AddString(id, value!);
                    }
                }
            }
        }
    }
}
