/*
 * View paired with AddCampaignActionViewModel; the constructor only loads its XAML.
 */
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Campaign.Wpf.Views;

public partial class AddCampaignAction : AddOrEditView
{
    public AddCampaignAction() => InitializeComponent();
}
