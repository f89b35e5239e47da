/*
 * Code-behind for the campaign condition list view, built on ListOfView.
 */
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignConditions;
using Obmerio.ZalnoRen.Lite.Campaign.Wpf.ViewModels;
using System.Windows.Controls;
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Campaign.Wpf.Views
{
    public partial class ListOfCampaignCondition : ListOfView
    {
        public ListOfCampaignCondition()
        {
            // Loads the list's XAML markup, including its bindings.
            InitializeComponent();
        }
    }
}
