/*
 * View paired with EditCampaignScopeViewModel; the constructor only loads its XAML.
 */
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Campaign.Wpf.Views;

public partial class EditCampaignScope : AddOrEditView
{
    public EditCampaignScope() => InitializeComponent();
}
