/*
 * Code-behind for a SimpleView whose constructor only loads its XAML.
 */
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.Exporting.Wpf.Views;

public partial class ExportSettingsView : SimpleView
{
    public ExportSettingsView()
    {
        InitializeComponent();
    }
}
