/*
 * Loads report designer texts from the shared Strings resources instead of built-in strings. The
 * resource set for the current UI culture is scanned once per call. Only entries whose key begins
 * with ReportDesignerStringId. and names a ReportDesignerStringId member reach AddString.
 */
using DevExpress.Xpf.Reports.UserDesigner.Localization;
using System;
using System.Collections;
using System.Globalization;
using System.Resources;
using Obmerio.Wpf.Primitives.DevExpress;

namespace Obmerio.Wpf.DevExpress.Localizers
{
    /// <summary>
    /// ReportDesignerLocalizer that delegates resource lookups to the shared Strings resource file.
    /// </summary>
    public class UnifiedReportDesignerLocalizer : ReportDesignerLocalizer
    {
        /// <inheritdoc/>
        protected override void PopulateStringTable()
        {
            var culture = CultureInfo.CurrentUICulture;
            // With tryParents set to true, a culture without its own resources falls back to its
            // parent cultures.
            var resourceSet = Strings.ResourceManager.GetResourceSet(culture, true, true);
            
            foreach (DictionaryEntry entry in resourceSet)
            {
                var key = entry.Key.ToString()!;
                var value = entry.Value == null ? "" : entry.Value.ToString();
                
                if (key.StartsWith("ReportDesignerStringId."))
                {
                    var enumName = key.Replace("ReportDesignerStringId.", "");
                    // A suffix that names no member makes TryParse return false, and the entry is
                    // dropped silently.
                    if (Enum.TryParse<ReportDesignerStringId>(enumName, out var id))
                    {
                        AddString(id, value!);
                    }
                }
            }
        }
    }
}
