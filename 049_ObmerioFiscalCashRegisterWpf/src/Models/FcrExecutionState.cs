/*
 * Observable busy flag and status text that FcrExecutionCoordinator updates during a sale. A
 * PropertyChanged event is raised only when a value really changes.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Obmerio.FiscalCashRegister.Wpf.Models;

public sealed class FcrExecutionState : INotifyPropertyChanged
{
    private bool _isBusy;
    private string _statusMessage = string.Empty;

    public bool IsBusy
    {
        get => _isBusy;
        set
        {
            // Skipping equal values stops duplicate change notifications, for example setting true
            // twice raises one event.
            if (_isBusy == value)
            {
                return;
            }

            _isBusy = value;
            OnPropertyChanged();
        }
    }

    public string StatusMessage
    {
        get => _statusMessage;
        set
        {
            if (_statusMessage == value)
            {
                return;
            }

            _statusMessage = value;
            OnPropertyChanged();
        }
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    private void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        // CallerMemberName supplies the calling property's name, so each setter raises its own
        // name.
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
