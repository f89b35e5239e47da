using System.ComponentModel;
using System.IO.Ports;
using DevExpress.Mvvm;
using Obmerio.Devices.Scale.Wpf.Common;
using Obmerio.Wpf.Abstractions.ViewModels;

namespace Obmerio.Devices.Scale.Wpf.ViewModels;

/// <summary>
/// The scale connection chosen on the weight monitor: brand code, baud rate and COM port.
/// </summary>
public class WeightMonitorModel : Obmerio.Core.ViewModels.BindableBase
{
    private string? selectedScaleBrand;
    private int selectedBaudRate = 9600;
    private string? selectedComPort;

    public string? SelectedScaleBrand { get => selectedScaleBrand; set => SetProperty(ref selectedScaleBrand, value); }
    public int SelectedBaudRate { get => selectedBaudRate; set => SetProperty(ref selectedBaudRate, value); }
    public string? SelectedComPort { get => selectedComPort; set => SetProperty(ref selectedComPort, value); }
}

/// <summary>
/// Lists the scale brands, baud rates and this machine's serial ports; Save hands the chosen values
/// to SaveConfigEvent (the user settings copy them from Model), then raises Closing, on which the
/// opener closes the window.
/// </summary>
public class WeightMonitorViewModel : SimpleViewModel
{
    public WeightMonitorViewModel()
    {
        TitleResourceKey = "WeightMonitorTitle";
        SaveCommand = new AsyncCommand(OnSave);
    }

    public event EventHandler? SaveConfigEvent;

    public WeightMonitorModel Model { get; } = new();

    public IReadOnlyList<ScaleBrandItem> ScaleBrands => ScaleBrandManager.ScaleBrands;

    public IReadOnlyList<int> BaudRates { get; } = [1200, 2400, 4800, 9600, 19200, 38400, 57600, 115200];

    public IReadOnlyList<string> ComPorts { get; } = SerialPort.GetPortNames();

    public IAsyncCommand SaveCommand { get; }

    private async Task OnSave()
    {
        SaveConfigEvent?.Invoke(this, EventArgs.Empty);
        await OnClosing(new CancelEventArgs());
    }
}
