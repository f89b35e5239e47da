/*
 * Code-behind for the settings view; its constructor only builds the XAML-defined content.
 */
using System.Windows.Controls;
using Obmerio.Wpf.Abstractions.Controls;
namespace Obmerio.Communication.TopluSms.Wpf.Views
{
    public partial class TopluSmsApiSettingsView : SimpleView
    {
        public TopluSmsApiSettingsView()
        {
            InitializeComponent();
        }
    }
}
