/*
 * View paired with EditCampaignActionViewModel; the constructor only loads its XAML.
 */
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Campaign.Wpf.Views;

public partial class EditCampaignAction : AddOrEditView
{
    public EditCampaignAction() => InitializeComponent();
}
