/*
 * Replaces editor strings with the shared Strings resources, adding each entry of the current UI
 * culture's set whose key is 'EditorStringId.' followed by a member name.
 */
using DevExpress.Xpf.Editors;
using Obmerio.Wpf.Primitives.DevExpress;
using System.Collections;
using System.Globalization;
using System.Resources;

namespace Obmerio.Wpf.Localizers;

public class UnifiedEditorLocalizer : EditorLocalizer
{
    protected override void PopulateStringTable()
    {
        CultureInfo currentCulture = CultureInfo.CurrentUICulture;
        ResourceSet resourceSet = Strings.ResourceManager.GetResourceSet(currentCulture, true, true);
        foreach (DictionaryEntry entry in resourceSet)
        {
            var key = entry.Key.ToString();
            var value = entry.Value == null ? "" : entry.Value.ToString();

            if (key.StartsWith("EditorStringId."))
            {
                // For 'EditorStringId.Name' the parsed text is 'Name', which must match a member
                // name exactly, including case.
                if (Enum.TryParse<EditorStringId>(key.Replace("EditorStringId.", ""), out var sid))
                    AddString(sid!, value);
            }
        }
    }
}
