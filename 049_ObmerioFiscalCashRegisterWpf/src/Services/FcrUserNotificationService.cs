using Obmerio.Core.Common;
using Obmerio.FiscalCashRegister.Wpf.Abstractions;

namespace Obmerio.FiscalCashRegister.Wpf.Services;

/// <summary>
/// Shows the fiscal cash register messages through the host's message service.
/// </summary>
public sealed class FcrUserNotificationService(IMessageService messageService) : IFcrUserNotificationService
{
    public void ShowInfo(string message) => messageService.Show(new MessageEventArgs(MessageTypes.Information, message));

    public void ShowWarning(string message) => messageService.Show(new MessageEventArgs(MessageTypes.Warning, message));

    public void ShowError(string message) => messageService.Show(new MessageEventArgs(MessageTypes.Error, message));
}
