using System.Windows.Controls;
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Adjustment.Wpf.Views;

/// <summary>
/// Interaction logic for EditOptions.xaml
/// </summary>
public partial class EditOptions : AddOrEditView
{
    /// <summary>
    /// The edit options form is an AddOrEditView whose grid starts empty.
    /// </summary>
    public EditOptions()
    {
        this.InitializeComponent();
    }
}
