using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Wpf.Views;

/// <summary>
/// The reader list of PcscMonitorViewModel with refresh and save.
/// </summary>
public partial class PcscMonitor : SimpleView
{
    public PcscMonitor()
    {
        InitializeComponent();
    }
}
