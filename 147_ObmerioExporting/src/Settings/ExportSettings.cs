using DevExpress.XtraPrinting;

namespace Obmerio.Exporting.Settings;

/// <summary>
/// Configurazione top-level dell'export.
/// </summary>
public class ExportSettings
{
    /// <summary>
    /// Modalità "data aware": se true il viewer usa il
    /// data source originale (refresh dal DB); se false usa il <c>ExportedDataSource</c>.
    /// </summary>
    public bool DataAwareMode { get; set; }

    /// <summary>
    /// Formato predefinito per il comando "Export" dal viewer. Default <see cref="ExportFormat.Csv"/>.
    /// </summary>
    public ExportFormat DefaultExportFormat { get; set; } = ExportFormat.Csv;

    /// <summary>
    /// Se true (default) apre il file appena creato col viewer interno o
    /// lo shell running; se false si limita a salvarlo.
    /// </summary>
    public bool OpenExportedFileAfterExport { get; set; } = true;

    /// <summary>
    /// Se true (default) e <see cref="OpenExportedFileAfterExport"/> è true,
    /// mostra il dialog con le opzioni di
    /// apertura (viewer interno / shell esterna / cartella). Se false, apre
    /// direttamente col viewer/percorso di default.
    /// </summary>
    public bool AskHowToOpenExportedFile { get; set; } = true;

    /// <summary>
    /// Se true (default) preferisce il viewer interno, quando disponibile,
    /// come percorso di apertura al posto della shell esterna.
    /// </summary>
    public bool PreferInternalViewerWhenAvailable { get; set; } = true;
}
