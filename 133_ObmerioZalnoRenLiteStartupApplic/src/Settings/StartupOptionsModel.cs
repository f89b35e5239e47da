/*
 * Holds bindable startup settings that raise change notifications through SetProperty. By default
 * the welcome screen is shown and the business type is "General".
 */
using Obmerio.Core.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Startup.Application.Contracts.Settings;

public sealed class StartupOptionsModel : BindableBase
{
    private bool showWelcomeScreen = true;
    private string businessType = "General";
    public bool Startup_ShowWelcomeScreen { get => showWelcomeScreen; set => SetProperty(ref showWelcomeScreen, value); }
    public string Startup_BusinessType { get => businessType; set => SetProperty(ref businessType, value); }
}
