/*
 * Code-behind for the options view; it only builds its XAML.
 */
using System.Windows.Controls;

namespace Obmerio.FraudProtection.Wpf.Views;

public partial class FraudProtectionOptionsView : Obmerio.Wpf.Abstractions.Controls.SimpleView
{
	public FraudProtectionOptionsView()
	{
		InitializeComponent();
	}
}
