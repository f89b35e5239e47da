/*
 * Code-behind for the campaign bundle item list view, built on ListOfView.
 */
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignBundleItems;
using Obmerio.ZalnoRen.Lite.Campaign.Wpf.ViewModels;
using System.Windows.Controls;
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Campaign.Wpf.Views
{
    public partial class ListOfCampaignBundleItem : ListOfView
    {
        public ListOfCampaignBundleItem()
        {
            // Loads the list's XAML markup, including its bindings.
            InitializeComponent();
        }
    }
}
