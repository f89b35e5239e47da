/*
 * Loads rich edit texts from the shared Strings resources. Entries are selected by the
 * RichEditControlStringId. prefix and parsed into RichEditControlStringId. Any key that lacks that
 * prefix or names no member is skipped.
 */
using DevExpress.Xpf.RichEdit;
using DevExpress.Xpf.RichEdit.Localization;
using System;
using System.Collections;
using System.Globalization;
using System.Resources;
using Obmerio.Wpf.Primitives.DevExpress;

namespace Obmerio.Wpf.DevExpress.Localizers
{
    /// <summary>
    /// XpfRichEditLocalizer that delegates resource lookups to the shared Strings resource file.
    /// </summary>
    public class UnifiedXpfRichEditLocalizer : XpfRichEditLocalizer
    {
        /// <inheritdoc/>
        protected override void PopulateStringTable()
        {
            var culture = CultureInfo.CurrentUICulture;
            // The culture is captured once per call, so the table reflects the UI culture that is
            // current when population runs.
            var resourceSet = Strings.ResourceManager.GetResourceSet(culture, true, true);
            
            foreach (DictionaryEntry entry in resourceSet)
            {
                var key = entry.Key.ToString()!;
                var value = entry.Value == null ? "" : entry.Value.ToString();
                
                if (key.StartsWith("RichEditControlStringId."))
                {
                    var enumName = key.Replace("RichEditControlStringId.", "");
                    if (Enum.TryParse<RichEditControlStringId>(enumName, out var id))
                    {
                        AddString(id, value!);
                    }
                }
            }
        }
    }
}
