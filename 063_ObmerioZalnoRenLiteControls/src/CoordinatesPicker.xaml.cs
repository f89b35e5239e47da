/*
 * Shows an address and coordinates pair and edits it through a modal map dialog. The dialog's
 * picker gets copies of both values, and they are copied back only when the dialog returns true,
 * which the picker's Save path sets. Cancelling or closing the dialog leaves the bound values
 * unchanged.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Core;

namespace Obmerio.ZalnoRen.Lite.Controls;

public partial class CoordinatesPicker : UserControl
{
	/// <summary>
	/// Both properties bind two-way by default and have no change callbacks; the dialog is their
	/// only editor here.
	/// </summary>
	public static readonly DependencyProperty AddressProperty = DependencyProperty.Register(nameof(Address),
		typeof(string),
		typeof(CoordinatesPicker),
		new FrameworkPropertyMetadata(null,
			FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

	public static readonly DependencyProperty CoordinatesProperty = DependencyProperty.Register(nameof(Coordinates),
		typeof(string),
		typeof(CoordinatesPicker),
		new FrameworkPropertyMetadata(null,
			FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

	public CoordinatesPicker()
	{
		InitializeComponent();
	}

	public string Coordinates
	{
		get => (string)GetValue(CoordinatesProperty);
		set => SetValue(CoordinatesProperty, value);
	}

	public string Address
	{
		get => (string)GetValue(AddressProperty);
		set => SetValue(AddressProperty, value);
	}

	private void OpenPickerButton_Click(object sender, RoutedEventArgs e)
	{
		var mapPickerControl = new CoordinatesMapPicker
		{
			Coordinates = Coordinates,
			Address = Address
		};

		var ownerWindow = Window.GetWindow(this);
		// The dialog is centred on the owning window when there is one, and on the screen
		// otherwise.
		var mapPickerWindow = new ThemedWindow
		{
			Content = mapPickerControl,
			Title = "Koordinat Seç",
			Width = 840,
			Height = 620,
			MinWidth = 720,
			MinHeight = 520,
			Owner = ownerWindow,
			WindowStartupLocation =
				ownerWindow != null ? WindowStartupLocation.CenterOwner : WindowStartupLocation.CenterScreen,
			ShowInTaskbar = false
		};

		// The application-level window style is applied only if that resource exists.
		if (Application.Current.TryFindResource("ObmerioWindowStyle") is Style obmerioWindowStyle)
		{
			mapPickerWindow.Style = obmerioWindowStyle;
		}

		var result = mapPickerWindow.ShowDialog();
		if (result == true)
		{
			Coordinates = mapPickerControl.Coordinates;
			Address = mapPickerControl.Address;
		}
	}
}
