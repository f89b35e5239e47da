/*
 * Code-behind for the add-translation view. The module maps AddTranslationViewModel to it through
 * a data template.
 */
using Obmerio.ZalnoRen.Lite.Translation.Wpf.ViewModels;
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Translation.Wpf.Views;

/// <summary>
/// Interaction logic for AddTranslation.xaml
/// </summary>
public partial class AddTranslation : AddOrEditView
{
    public AddTranslation()
    {
        InitializeComponent();
    }
}
