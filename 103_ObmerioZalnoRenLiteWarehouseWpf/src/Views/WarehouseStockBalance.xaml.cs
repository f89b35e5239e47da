/*
 * Code-behind for a SimpleView with no logic beyond InitializeComponent; any behaviour lives in
 * the XAML or the bound view model.
 */
using System.Windows;
using System.Windows.Controls;
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Warehouse.Wpf.ViewModels;
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Warehouse.Wpf.Views;

public partial class WarehouseStockBalance : SimpleView
{	
    public WarehouseStockBalance()
    {
        InitializeComponent();
    }
}
