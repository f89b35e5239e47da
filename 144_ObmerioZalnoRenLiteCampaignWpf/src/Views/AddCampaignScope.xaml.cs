/*
 * View paired with AddCampaignScopeViewModel; the constructor only loads its XAML.
 */
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Campaign.Wpf.Views;

public partial class AddCampaignScope : AddOrEditView
{
    public AddCampaignScope() => InitializeComponent();
}
