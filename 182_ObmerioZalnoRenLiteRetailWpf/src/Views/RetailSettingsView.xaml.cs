/*
 * Code-behind for the retail settings view, a SimpleView whose constructor only loads its
 * XAML-defined content.
 */
using System.Windows.Controls;
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Retail.Wpf.Views
{
    /// <summary>
    /// Interaction logic for RetailSettingsView.xaml
    /// </summary>
    public partial class RetailSettingsView : SimpleView
    {
        public RetailSettingsView()
        {
            InitializeComponent();
        }
    }
}
