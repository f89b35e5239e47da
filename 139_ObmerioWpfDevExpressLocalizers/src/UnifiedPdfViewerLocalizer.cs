/*
 * Fills the PDF viewer's string table from the shared Strings resources for the current UI
 * culture. Only keys of the form "PdfViewerStringId.<member>" naming a PdfViewerStringId member
 * contribute text; null values become empty.
 */
using DevExpress.Xpf.PdfViewer;
using DevExpress.Utils.Localization.Internal;
using Obmerio.Wpf.Primitives.DevExpress;
using System;
using System.Globalization;
using System.Collections;
using System.Resources;

namespace Obmerio.Wpf.DevExpress.Localizers;

public class UnifiedPdfViewerLocalizer : PdfViewerLocalizer
{
    protected override void PopulateStringTable()
    {
        CultureInfo culture = CultureInfo.CurrentUICulture;
        ResourceSet set = Strings.ResourceManager.GetResourceSet(culture, true, true);

        foreach (DictionaryEntry entry in set)
        {
            string key = entry.Key.ToString();
            string value = entry.Value == null ? "" : entry.Value.ToString();
            if (key.StartsWith("PdfViewerStringId."))
            {
                // Replace removes every occurrence of the prefix, not only the leading one, before
                // the remainder is parsed.
                if (Enum.TryParse<PdfViewerStringId>(key.Replace("PdfViewerStringId.", ""), out var id))
                {
                    AddString(id, value);
                }
            }
        }
    }
}
