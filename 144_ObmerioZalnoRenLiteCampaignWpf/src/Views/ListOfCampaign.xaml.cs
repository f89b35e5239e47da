/*
 * List view shared by two view models; the constructor only loads its XAML.
 */
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Campaign.Wpf.Views;

public partial class ListOfCampaign : ListOfView
{
    public ListOfCampaign() => InitializeComponent();
}
