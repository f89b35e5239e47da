/*
 * Code-behind whose only job is loading the XAML-defined content of an add/edit view.
 */
using System.Windows.Controls;
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Warehouse.Wpf.Views;

public partial class AddWarehouseDefinition : AddOrEditView
{
	public AddWarehouseDefinition()
	{
		InitializeComponent();
	}
}
