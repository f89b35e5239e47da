namespace Obmerio.ZalnoRen.Lite.Views;

/// <summary>
/// Interaction logic for AddOrEditCustomerGroup.xaml
/// </summary>
public partial class AddOrEditCustomerGroup
{
	/// <summary>
	/// Builds the empty grid declared in the XAML.
	/// </summary>
	public AddOrEditCustomerGroup()
	{
		InitializeComponent();
	}
}
