namespace Obmerio.ZalnoRen.Lite.Views;

/// <summary>
/// Interaction logic for AddOrEditCustomerTransaction.xaml
/// </summary>
public partial class AddOrEditCustomerTransaction
{
	/// <summary>
	/// Builds the empty grid declared in the XAML.
	/// </summary>
	public AddOrEditCustomerTransaction()
	{
		InitializeComponent();
	}
}
