using DevExpress.XtraPrinting;
using Obmerio.Core.ViewModels;

namespace Obmerio.Exporting.Models;

/// <summary>
/// Settings model bindable dell'export.
/// </summary>
public class ExportSettingsModel : BindableBase
{
    private bool dataAwareMode;
    private ExportFormat defaultExportFormat = ExportFormat.Csv;
    /// <summary>
    /// Starts false, unlike ExportSettings where it starts true, so copy this value over explicitly
    /// when mapping between the two.
    /// </summary>
    private bool openExportedFileAfterExport;
    /// <summary>
    /// Only takes effect when OpenExportedFileAfterExport is true.
    /// </summary>
    private bool askHowToOpenExportedFile = true;
    /// <summary>
    /// Only takes effect when the file is opened without asking, or as the preselected choice.
    /// </summary>
    private bool preferInternalViewerWhenAvailable = true;

    /// <summary>
    /// Formato export predefinito del viewer (PDF/HTML/RTF/XLSX/CSV/...).
    /// </summary>
    public ExportFormat DefaultExportFormat
    {
        get => this.defaultExportFormat;
        set => this.SetProperty(ref this.defaultExportFormat, value);
    }

    /// <summary>
    /// Se true il viewer usa il data source originale (refresh dal DB); se false
    /// usa il <c>ExportedDataSource</c>.
    /// </summary>
    public bool DataAwareMode
    {
        get => this.dataAwareMode;
        set => this.SetProperty(ref this.dataAwareMode, value);
    }

    /// <summary>
    /// Default false.
    /// </summary>
    public bool OpenExportedFileAfterExport
    {
        get => this.openExportedFileAfterExport;
        set => this.SetProperty(ref this.openExportedFileAfterExport, value);
    }

    /// <summary>
    /// Default true; indica se chiedere come aprire il file esportato.
    /// </summary>
    public bool AskHowToOpenExportedFile
    {
        get => this.askHowToOpenExportedFile;
        set => this.SetProperty(ref this.askHowToOpenExportedFile, value);
    }

    /// <summary>
    /// Default true; indica se preferire il viewer interno quando disponibile.
    /// </summary>
    public bool PreferInternalViewerWhenAvailable
    {
        get => this.preferInternalViewerWhenAvailable;
        set => this.SetProperty(ref this.preferInternalViewerWhenAvailable, value);
    }
}
