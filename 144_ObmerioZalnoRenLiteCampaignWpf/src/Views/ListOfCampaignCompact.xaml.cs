/*
 * Code-behind for the compact campaign list view, built on ListOfView.
 */
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.Campaigns;
using Obmerio.ZalnoRen.Lite.Campaign.Wpf.ViewModels;
using System.Windows.Controls;
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Campaign.Wpf.Views
{
    public partial class ListOfCampaignCompact : ListOfView
    {
        public ListOfCampaignCompact()
        {
            // Loads the list's XAML markup, including its bindings.
            InitializeComponent();
        }
    }
}
