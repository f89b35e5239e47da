using System.Windows.Controls;
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Adjustment.Wpf.Views;

/// <summary>
/// Interaction logic for AddOptions.xaml
/// </summary>
public partial class AddOptions : AddOrEditView
{
    /// <summary>
    /// The add options form is an AddOrEditView whose grid starts empty.
    /// </summary>
    public AddOptions()
    {
        this.InitializeComponent();
    }
}
