/*
 * View paired with AddCampaignViewModel; the constructor only loads its XAML.
 */
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Campaign.Wpf.Views;

public partial class AddCampaign : AddOrEditView
{
    public AddCampaign() => InitializeComponent();
}
