/*
 * Image editor view code-behind whose constructor only loads its XAML components.
 */
using System.Windows;
using System.Windows.Controls;
using Obmerio.Wpf.Controls;
using Obmerio.Wpf.ViewModels;

namespace Obmerio.Wpf.Views;

public partial class ImageEditor
{
    public ImageEditor()
    {
        InitializeComponent();
    }
}
