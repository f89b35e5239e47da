/*
 * Code-behind for the campaign scope list view, built on ListOfView.
 */
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignScopes;
using Obmerio.ZalnoRen.Lite.Campaign.Wpf.ViewModels;
using System.Windows.Controls;
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Campaign.Wpf.Views
{
    public partial class ListOfCampaignScope : ListOfView
    {
        public ListOfCampaignScope()
        {
            // Loads the list's XAML markup, including its bindings.
            InitializeComponent();
        }
    }
}
