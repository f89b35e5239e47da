/*
 * View paired with EditCampaignConditionViewModel; the constructor only loads its XAML.
 */
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Campaign.Wpf.Views;

public partial class EditCampaignCondition : AddOrEditView
{
    public EditCampaignCondition() => InitializeComponent();
}
