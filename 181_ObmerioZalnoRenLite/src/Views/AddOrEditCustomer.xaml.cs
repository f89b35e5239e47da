namespace Obmerio.ZalnoRen.Lite.Views;

/// <summary>
/// Interaction logic for AddOrEditCustomer.xaml
/// </summary>
public partial class AddOrEditCustomer
{
	/// <summary>
	/// Builds the image editor and the grid declared in AddOrEditCustomer.xaml.
	/// </summary>
	public AddOrEditCustomer()
	{
		InitializeComponent();
	}
}
