/*
 * Populates the wizard's string table from the shared Strings resources for the current UI
 * culture. Only keys with the WizardStringId. prefix whose remainder names a WizardStringId member
 * are added. All other keys are ignored without error.
 */
using DevExpress.Xpf.Controls;
using System;
using System.Collections;
using System.Globalization;
using System.Resources;
using Obmerio.Wpf.Primitives.DevExpress;

namespace Obmerio.Wpf.DevExpress.Localizers
{
    /// <summary>
    /// WizardLocalizer that delegates resource lookups to the shared Strings resource file.
    /// </summary>
    public class UnifiedWizardLocalizer : WizardLocalizer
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
                
                if (key.StartsWith("WizardStringId."))
                {
                    // For example, WizardStringId.Foo becomes Foo, which is then parsed
                    // case-sensitively against the enum's member names. Names that do not parse
                    // are skipped.
                    var enumName = key.Replace("WizardStringId.", "");
                    if (Enum.TryParse<WizardStringId>(enumName, out var id))
                    {
                        AddString(id, value!);
                    }
                }
            }
        }
    }
}
