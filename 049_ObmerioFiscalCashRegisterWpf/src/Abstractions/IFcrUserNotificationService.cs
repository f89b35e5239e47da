/*
 * Contract for showing info, warning and error messages to users.
 */
namespace Obmerio.FiscalCashRegister.Wpf.Abstractions;

public interface IFcrUserNotificationService
{
    void ShowInfo(string message);
    void ShowWarning(string message);
    void ShowError(string message);
}
