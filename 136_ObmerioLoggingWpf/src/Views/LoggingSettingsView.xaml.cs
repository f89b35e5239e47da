/*
 * Code-behind that only loads the XAML layout for the logging settings view.
 */
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.Logging.Wpf.Views;

public partial class LoggingSettingsView : SimpleView
{
    public LoggingSettingsView()
    {
        InitializeComponent();
    }
}
