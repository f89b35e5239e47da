/*
 * Supplies print preview text from the shared Strings resources, adding each entry of the current
 * UI culture's set whose key is 'PreviewStringId.' followed by a member name.
 */
using DevExpress.XtraPrinting.Localization;
using Obmerio.Wpf.Primitives.DevExpress;
using System.Collections;
using System.Globalization;
using System.Resources;

namespace Obmerio.Wpf.Localizers;

public class UnifiedPreviewLocalizer : PreviewLocalizer
{
    protected override void PopulateStringTable()
    {
        CultureInfo currentCulture = CultureInfo.CurrentUICulture;
        ResourceSet resourceSet = Strings.ResourceManager.GetResourceSet(currentCulture, true, true);
        foreach (DictionaryEntry entry in resourceSet)
        {
            var key = entry.Key.ToString();
            var value = entry.Value == null ? "" : entry.Value.ToString();

            if (key.StartsWith("PreviewStringId."))
            {
                // 'PreviewStringId.Name' yields 'Name'; TryParse is case-sensitive here and also
                // accepts a plain number.
                if (Enum.TryParse<PreviewStringId>(key.Replace("PreviewStringId.", ""), out var sid))
                    AddString(sid!, value);
            }
        }
    }
}
