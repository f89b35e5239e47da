/*
 * Contract for an assistant that is started with an owner window, applies saved settings, shows
 * notifications, and stops.
 */
using Obmerio.Core.Common;

using System.Threading.Tasks;
using System.Windows;

namespace Obmerio.ZalnoRen.Lite.Wpf.Services;

public interface IClippyAssistantService
{
    Task StartAsync(Window owner);

    Task ApplySavedSettingsAsync();

    bool TryShowNotification(MessageEventArgs message);

    Task StopAsync();
}
