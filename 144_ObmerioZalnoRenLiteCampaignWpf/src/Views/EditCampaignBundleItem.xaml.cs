/*
 * View paired with EditCampaignBundleItemViewModel; the constructor only loads its XAML.
 */
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Campaign.Wpf.Views;

public partial class EditCampaignBundleItem : AddOrEditView
{
    public EditCampaignBundleItem() => InitializeComponent();
}
