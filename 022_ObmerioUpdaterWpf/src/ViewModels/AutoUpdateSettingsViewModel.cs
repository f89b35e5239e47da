/*
 * Edits the automatic-update preferences stored under the AutoUpdateSettings key. The constructor
 * only creates a blank model. LoadFromSettings copies the stored object into that model, and
 * SaveSettings writes the model back into the full settings document, so loading has to come
 * before editing.
 */
using System.Text.Json;
using System.Text.Json.Nodes;
using Obmerio.Core.Common;
using Obmerio.Core.ViewModels;
using Obmerio.Wpf.Abstractions.Helpers;
using Obmerio.Wpf.Abstractions.ViewModels;

namespace Obmerio.Updater.Wpf.ViewModels;

public class AutoUpdateSettingsViewModel : SimpleViewModel<AutoUpdateSettingsModel>, ISettingsViewModel
{
    public AutoUpdateSettingsViewModel()
    {
        this.Model = new AutoUpdateSettingsModel();
        this.TitleResourceKey = "AutoUpdateSettings";
        this.SimpleDialogOptions = new DialogOptions
        {
            Size = DialogSize.Custom,
            Height = 300,
            Width = 520
        };
    }

    public void LoadFromSettings()
    {
        AutoUpdateSettings settings = this.userSettingsManager.GetObject("AutoUpdateSettings", new AutoUpdateSettings());
        // These fallbacks apply only when GetObject returns null: no automatic download or
        // install, asking before each, checking on startup, and weekday 0.
        this.Model.AutoUpdateAutoDownload = settings?.AutoDownload ?? false;
        this.Model.AutoUpdateAskBeforeDownload = settings?.AskBeforeDownload ?? true;
        this.Model.AutoUpdateAutoInstall = settings?.AutoInstall ?? false;
        this.Model.AutoUpdateAskBeforeInstall = settings?.AskBeforeInstall ?? true;
        this.Model.AutoUpdatePeriod = settings?.Period ?? "OnStartup";
        this.Model.AutoUpdateWeekDay = settings?.WeekDay.ToString() ?? "0";
    }

    public void SaveSettings()
    {
        // The whole document is loaded and only the AutoUpdateSettings node is replaced, so other
        // sections are written back unchanged.
        JsonObject appSettings = this.userSettingsManager.LoadSettings();

        AutoUpdateSettings _autoUpdateSettings = new()
        {
            AutoDownload = this.Model.AutoUpdateAutoDownload,
            AskBeforeDownload = this.Model.AutoUpdateAskBeforeDownload,
            AutoInstall = this.Model.AutoUpdateAutoInstall,
            AskBeforeInstall = this.Model.AutoUpdateAskBeforeInstall,
            Period = this.Model.AutoUpdatePeriod,
            WeekDay = int.TryParse(this.Model.AutoUpdateWeekDay, out var day) ? day : 0
        };
        appSettings["AutoUpdateSettings"] = JsonSerializer.SerializeToNode(_autoUpdateSettings);
        this.userSettingsManager.SaveSettings(appSettings);
    }
}
