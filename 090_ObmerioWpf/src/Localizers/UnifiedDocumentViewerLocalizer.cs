/*
 * Supplies document viewer text from the shared Strings resources: each entry in the current UI
 * culture's set keyed 'DocumentViewerStringId.<member>' is added to the table.
 */
using DevExpress.Xpf.DocumentViewer;
using Obmerio.Wpf.Primitives.DevExpress;
using System.Collections;
using System.Globalization;
using System.Resources;

namespace Obmerio.Wpf.Localizers;

public class UnifiedDocumentViewerLocalizer : DocumentViewerLocalizer
{
    protected override void PopulateStringTable()
    {
        CultureInfo currentCulture = CultureInfo.CurrentUICulture;
        ResourceSet resourceSet = Strings.ResourceManager.GetResourceSet(currentCulture, true, true);
        foreach (DictionaryEntry entry in resourceSet)
        {
            var key = entry.Key.ToString();
            var value = entry.Value == null ? "" : entry.Value.ToString();

            // Other components' keys live in the same Strings resources, so this prefix check
            // filters them out before parsing.
            if (key.StartsWith("DocumentViewerStringId."))
            {
                if (Enum.TryParse<DocumentViewerStringId>(key.Replace("DocumentViewerStringId.", ""), out var sid))
                    AddString(sid!, value);
            }
        }
    }
}
