/*
 * Code-behind for the campaign usage list view, built on ListOfView.
 */
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignUsages;
using Obmerio.ZalnoRen.Lite.Campaign.Wpf.ViewModels;
using System.Windows.Controls;
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Campaign.Wpf.Views
{
    public partial class ListOfCampaignUsage : ListOfView
    {
        public ListOfCampaignUsage()
        {
            // Loads the list's XAML markup, including its bindings.
            InitializeComponent();
        }
    }
}
