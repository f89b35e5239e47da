/*
 * Takes wizard control strings from the shared Strings resources for the current UI culture and
 * adds them to the DevExpress wizard localizer. A key "WizardStringId.X" sets member X of
 * WizardStringId when X parses; all other keys are passed over.
 */
using System.Collections;
using System.Globalization;
using Obmerio.Wpf.Primitives.DevExpress;

using DevExpress.Xpf.Controls;

namespace Obmerio.Wpf.Localizers
{
    public class UnifiedWizardLocalizer : WizardLocalizer
    {
        protected override void PopulateStringTable()
        {
            //Populate the string table with the components string table

            CultureInfo culture = CultureInfo.CurrentUICulture;
            // With createIfNotExists set, the resource set is loaded if it has not been loaded
            // yet.
            var resourceSet = Strings.ResourceManager.GetResourceSet(culture, true, true);

            foreach (DictionaryEntry resource in resourceSet)
            {
                var key = resource.Key.ToString();
                var value = resource.Value == null ? "" : resource.Value.ToString();

                if (!key.StartsWith("WizardStringId.")) continue;
                if (Enum.TryParse<WizardStringId>(key.Replace("WizardStringId.", ""), out WizardStringId stringId))
                {
                    AddString(stringId, value);
                }

            }
        }
    }
}
