/*
 * Code-behind for the campaign action list view, built on ListOfView.
 */
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignActions;
using Obmerio.ZalnoRen.Lite.Campaign.Wpf.ViewModels;
using System.Windows.Controls;
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Campaign.Wpf.Views
{
    public partial class ListOfCampaignAction : ListOfView
    {
        public ListOfCampaignAction()
        {
            // Loads the list's XAML markup, including its bindings.
            InitializeComponent();
        }
    }
}
