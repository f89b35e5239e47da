/*
 * Replaces the message box captions with text from the shared Strings resources:
 * PopulateStringTable walks the current UI culture's resource set and keeps keys prefixed
 * 'DXMessageBoxStringId.'.
 */
using DevExpress.Xpf.Core;
using Obmerio.Wpf.Primitives.DevExpress;
using System.Collections;
using System.Globalization;
using System.Resources;

namespace Obmerio.Wpf.Localizers;

public class UnifiedDXMessageBoxLocalizer : DXMessageBoxLocalizer
{
    protected override void PopulateStringTable()
    {
        CultureInfo currentCulture = CultureInfo.CurrentUICulture;
        ResourceSet resourceSet = Strings.ResourceManager.GetResourceSet(currentCulture, true, true);
        foreach (DictionaryEntry entry in resourceSet)
        {
            var key = entry.Key.ToString();
            var value = entry.Value == null ? "" : entry.Value.ToString();

            if (key.StartsWith("DXMessageBoxStringId."))
            {
                // Enum.TryParse also accepts a numeric remainder, so 'DXMessageBoxStringId.3' maps
                // to the value 3 even if no member has it.
                if (Enum.TryParse<DXMessageBoxStringId>(key.Replace("DXMessageBoxStringId.", ""), out var sid))
                    AddString(sid!, value);
            }
        }
    }
}
