/*
 * Code-behind for the customer options screen; it only loads its XAML layout.
 */
using System.Windows.Controls;
using System.Windows;
using Obmerio.Wpf.Abstractions.Controls;
using Obmerio.ZalnoRen.Lite.Customer.Wpf.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Customer.Wpf.Views;

public partial class CustomerOptionsView : SimpleView
{
    public CustomerOptionsView()
    {
        InitializeComponent();
    }
}
