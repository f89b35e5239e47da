/*
 * Bottom bar control that exposes two content slots, LeftContent and MiddleContent, as dependency
 * properties for its XAML layout to present; it contains no logic beyond storing them.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obmerio.ZalnoRen.Lite.Controls;

public partial class CrudBottomBar : UserControl
{
	public static readonly DependencyProperty MiddleContentProperty =
		DependencyProperty.Register(nameof(MiddleContent), typeof(object), typeof(CrudBottomBar));

	public static readonly DependencyProperty LeftContentProperty =
		DependencyProperty.Register(nameof(LeftContent), typeof(object), typeof(CrudBottomBar));

	public CrudBottomBar()
	{
		InitializeComponent();
	}

	public object MiddleContent
	{
		get => GetValue(MiddleContentProperty);
		set => SetValue(MiddleContentProperty, value);
	}

	public object LeftContent
	{
		get => GetValue(LeftContentProperty);
		set => SetValue(LeftContentProperty, value);
	}
}
