/*
 * View paired with AddCampaignBundleItemViewModel; the constructor only loads its XAML.
 */
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Campaign.Wpf.Views;

public partial class AddCampaignBundleItem : AddOrEditView
{
    public AddCampaignBundleItem() => InitializeComponent();
}
