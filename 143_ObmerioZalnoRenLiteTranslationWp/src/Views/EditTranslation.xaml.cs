/*
 * Code-behind for the edit-translation view. The module maps EditTranslationViewModel to it
 * through a data template.
 */
using Obmerio.ZalnoRen.Lite.Translation.Wpf.ViewModels;
using Obmerio.Wpf.Abstractions.Controls;


namespace Obmerio.ZalnoRen.Lite.Translation.Wpf.Views;

/// <summary>
/// Interaction logic for EditTranslation.xaml
/// </summary>
public partial class EditTranslation : AddOrEditView
{
    public EditTranslation()
    {
        InitializeComponent();
    }
}
