/*
 * Code-behind for the CSV importer view; it only loads its XAML markup when constructed.
 */
using Obmerio.Importing.Wpf.ViewModels;
using Obmerio.Wpf.Abstractions.Controls;
using System.Windows;

namespace Obmerio.Importing.Wpf.UI;

/// <summary>
/// Interaction logic for CsvImporter.xaml
/// </summary>
public partial class CsvImporter : SimpleView
{
    public CsvImporter()
    {
        this.InitializeComponent();
    }
}
