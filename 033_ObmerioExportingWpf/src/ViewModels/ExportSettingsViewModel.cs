/*
 * Edits the user's export settings by copying them into a bindable ExportSettingsModel and writing
 * a new ExportSettings object back under the same key GridExport reads. LoadFromSettings has to
 * run before editing for the stored values to appear; until then the model holds its own defaults.
 */
using DevExpress.XtraPrinting;
using Obmerio.Core.ViewModels;
using Obmerio.Exporting.Models;
using Obmerio.Exporting.Settings;
using Obmerio.Wpf.Abstractions.ViewModels;

namespace Obmerio.Exporting.Wpf.ViewModels;

/// <summary>
/// Editor delle impostazioni export (chiave "ExportSettings" delle impostazioni utente).
/// </summary>
public class ExportSettingsViewModel : SimpleViewModel<ExportSettingsModel>, ISettingsViewModel
{
    public ExportSettingsViewModel()
    {
        Model = new ExportSettingsModel();
        TitleResourceKey = "Exporting_ExportSettings_Title";
    }

    /// <summary>
    /// Offers every ExportFormat value as a choice for the default format.
    /// </summary>
    public IReadOnlyList<ExportFormat> ExportFormats { get; } = Enum.GetValues<ExportFormat>();

    public void LoadFromSettings()
    {
        var current = userSettingsManager.GetObject(nameof(ExportSettings), new ExportSettings()) ?? new ExportSettings();
        Model.DataAwareMode = current.DataAwareMode;
        Model.DefaultExportFormat = current.DefaultExportFormat;
        // The model starts false while ExportSettings starts true, so the value is copied over explicitly.
        Model.OpenExportedFileAfterExport = current.OpenExportedFileAfterExport;
        Model.AskHowToOpenExportedFile = current.AskHowToOpenExportedFile;
        Model.PreferInternalViewerWhenAvailable = current.PreferInternalViewerWhenAvailable;
    }

    public void SaveSettings()
    {
        // Saving replaces the whole stored object, so a setting not copied here would go back to
        // its ExportSettings default.
        userSettingsManager.SetObject(nameof(ExportSettings), new ExportSettings
        {
            DataAwareMode = Model.DataAwareMode,
            DefaultExportFormat = Model.DefaultExportFormat,
            OpenExportedFileAfterExport = Model.OpenExportedFileAfterExport,
            AskHowToOpenExportedFile = Model.AskHowToOpenExportedFile,
            PreferInternalViewerWhenAvailable = Model.PreferInternalViewerWhenAvailable,
        });
    }
}
