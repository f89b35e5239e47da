/*
 * View paired with AddOrEditCampaignCompactViewModel; the constructor only loads its XAML.
 */
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Campaign.Wpf.Views;

public partial class AddOrEditCampaignCompact : AddOrEditView
{
    public AddOrEditCampaignCompact() => InitializeComponent();
}
