/*
 * Code-behind for the campaign analysis view; it only loads its XAML content.
 */
using Obmerio.ZalnoRen.Lite.Invoice.Wpf.ViewModels;
using System.Windows.Controls;

namespace Obmerio.ZalnoRen.Lite.Invoice.Wpf.Views
{
    public partial class CampaignAnalysisView : UserControl
    {
        public CampaignAnalysisView()
        {
            InitializeComponent();
        }
    }
}
