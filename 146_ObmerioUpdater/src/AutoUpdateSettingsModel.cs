/*
 * Bindable mirror of the auto-update preferences for a settings view. Every setter goes through
 * BindableBase.SetProperty, and the defaults match AutoUpdateSettings.
 */
using Obmerio.Core.ViewModels;

namespace Obmerio.Updater;

public class AutoUpdateSettingsModel : BindableBase
{
    /// <summary>
    /// Defaults to true, so a fresh model asks before downloading.
    /// </summary>
    private bool autoUpdateAskBeforeDownload = true;
    public bool AutoUpdateAskBeforeDownload
    {
        get => autoUpdateAskBeforeDownload;
        set => SetProperty(ref autoUpdateAskBeforeDownload, value);
    }

    private bool autoUpdateAutoDownload;
    public bool AutoUpdateAutoDownload
    {
        get => autoUpdateAutoDownload;
        set => SetProperty(ref autoUpdateAutoDownload, value);
    }

    private bool autoUpdateAskBeforeInstall = true;
    public bool AutoUpdateAskBeforeInstall
    {
        get => autoUpdateAskBeforeInstall;
        set => SetProperty(ref autoUpdateAskBeforeInstall, value);
    }

    private bool autoUpdateAutoInstall;
    public bool AutoUpdateAutoInstall
    {
        get => autoUpdateAutoInstall;
        set => SetProperty(ref autoUpdateAutoInstall, value);
    }

    private string autoUpdatePeriod = "OnStartup";
    public string AutoUpdatePeriod
    {
        get => autoUpdatePeriod;
        set => SetProperty(ref autoUpdatePeriod, value);
    }

    /// <summary>
    /// Held as a string defaulting to "0", unlike the int AutoUpdateSettings.WeekDay, so copying
    /// between the two needs a conversion in both directions.
    /// </summary>
    private string autoUpdateWeekDay = "0";
    public string AutoUpdateWeekDay
    {
        get => autoUpdateWeekDay;
        set => SetProperty(ref autoUpdateWeekDay, value);
    }
}
