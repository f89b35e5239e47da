/*
 * Replaces PDF viewer strings with entries from the shared Strings resources whose keys begin
 * 'PdfViewerStringId.' in the current UI culture's resource set.
 */
using DevExpress.Xpf.PdfViewer;
using Obmerio.Wpf.Primitives.DevExpress;
using System.Collections;
using System.Globalization;
using System.Resources;

namespace Obmerio.Wpf.Localizers;

public class UnifiedPdfViewerLocalizer : PdfViewerLocalizer
{
    protected override void PopulateStringTable()
    {
        // CurrentUICulture is read when the table is populated, so the table reflects the culture
        // current at that time.
        CultureInfo currentCulture = CultureInfo.CurrentUICulture;
        ResourceSet resourceSet = Strings.ResourceManager.GetResourceSet(currentCulture, true, true);
        foreach (DictionaryEntry entry in resourceSet)
        {
            var key = entry.Key.ToString();
            var value = entry.Value == null ? "" : entry.Value.ToString();

            if (key.StartsWith("PdfViewerStringId."))
            {
                if (Enum.TryParse<PdfViewerStringId>(key.Replace("PdfViewerStringId.", ""), out var sid))
                    AddString(sid!, value);
            }
        }
    }
}
