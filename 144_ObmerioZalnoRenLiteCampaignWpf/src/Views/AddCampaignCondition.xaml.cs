/*
 * View paired with AddCampaignConditionViewModel; the constructor only loads its XAML.
 */
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Campaign.Wpf.Views;

public partial class AddCampaignCondition : AddOrEditView
{
    public AddCampaignCondition() => InitializeComponent();
}
