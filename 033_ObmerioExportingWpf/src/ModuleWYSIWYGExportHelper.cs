using System.Globalization;
using DevExpress.Xpf.Grid;
using DevExpress.XtraPrinting;

namespace Obmerio.Exporting.Wpf;

/// <summary>
/// Export WYSIWYG della griglia: i valori come testo formattato nella cultura corrente.
/// </summary>
public static class ModuleWYSIWYGExportHelper
{
    /// <summary>
    /// Formato predefinito dalle impostazioni utente ("ExportSettings").
    /// </summary>
    public static ExportFormat GetDefaultExportFormat() => GridExport.Settings.DefaultExportFormat;

    public static void DoExport(DataViewBase view, ExportFormat format)
        => GridExport.Export(view, format, value => Convert.ToString(value, CultureInfo.CurrentCulture));
}
