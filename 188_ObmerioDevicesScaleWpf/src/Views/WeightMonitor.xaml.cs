using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.Devices.Scale.Wpf.Views;

/// <summary>
/// Brand, baud rate and port pickers of WeightMonitorViewModel with save.
/// </summary>
public partial class WeightMonitor : SimpleView
{
    public WeightMonitor()
    {
        InitializeComponent();
    }
}
