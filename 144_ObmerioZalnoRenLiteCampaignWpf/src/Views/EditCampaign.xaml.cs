/*
 * View paired with EditCampaignViewModel; the constructor only loads its XAML.
 */
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Campaign.Wpf.Views;

public partial class EditCampaign : AddOrEditView
{
    public EditCampaign() => InitializeComponent();
}
