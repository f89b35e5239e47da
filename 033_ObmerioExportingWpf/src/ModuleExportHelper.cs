using DevExpress.Xpf.Grid;
using DevExpress.XtraPrinting;

namespace Obmerio.Exporting.Wpf;

/// <summary>
/// Export "data aware" della griglia: i valori grezzi delle righe filtrate e ordinate, senza formattazione.
/// </summary>
public static class ModuleExportHelper
{
    /// <summary>
    /// Data aware solo se attivato nelle impostazioni e per i formati tabellari (CSV, XLS, XLSX).
    /// </summary>
    public static bool ShouldUseDataAwareMode(ExportFormat format)
        => GridExport.Settings.DataAwareMode && format is ExportFormat.Csv or ExportFormat.Xls or ExportFormat.Xlsx;

    public static void DoExport(DataViewBase view, ExportFormat format) => GridExport.Export(view, format, null);
}
