/*
 * Code-behind for the campaign settings view, built on SimpleView.
 */
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Campaign.Wpf.Views
{
    public partial class CampaignSettingsView : SimpleView
    {
        public CampaignSettingsView()
        {
            // Loads the view's XAML markup.
            InitializeComponent();
        }
    }
}
