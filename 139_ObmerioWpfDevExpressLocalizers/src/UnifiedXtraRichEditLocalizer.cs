/*
 * Supplies rich edit texts keyed by XtraRichEditStringId from the shared Strings resources. The
 * current UI culture's resource set is walked once per call. Each entry with the
 * XtraRichEditStringId. prefix whose remainder parses to a member is added to the table.
 */
using DevExpress.XtraRichEdit.Localization;
using System;
using System.Collections;
using System.Globalization;
using System.Resources;
using Obmerio.Wpf.Primitives.DevExpress;

namespace Obmerio.Wpf.DevExpress.Localizers
{
    /// <summary>
    /// XtraRichEditLocalizer that delegates resource lookups to the shared Strings resource file.
    /// </summary>
    public class UnifiedXtraRichEditLocalizer : XtraRichEditLocalizer
    {
        /// <inheritdoc/>
        protected override void PopulateStringTable()
        {
            var culture = CultureInfo.CurrentUICulture;
            // Passing true for tryParents makes the lookup fall back to parent cultures when this
            // culture has no resources.
            var resourceSet = Strings.ResourceManager.GetResourceSet(culture, true, true);
            
            foreach (DictionaryEntry entry in resourceSet)
            {
                var key = entry.Key.ToString()!;
                var value = entry.Value == null ? "" : entry.Value.ToString();
                
                if (key.StartsWith("XtraRichEditStringId."))
                {
                    var enumName = key.Replace("XtraRichEditStringId.", "");
                    if (Enum.TryParse<XtraRichEditStringId>(enumName, out var id))
                    {
                        AddString(id, value!);
                    }
                }
            }
        }
    }
}
