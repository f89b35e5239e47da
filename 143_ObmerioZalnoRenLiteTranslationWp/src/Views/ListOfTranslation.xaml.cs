/*
 * Code-behind for the translation list view. The module pairs it with ListOfTranslationViewModel
 * through a data template, and InitializeComponent loads its markup.
 */
using Obmerio.ZalnoRen.Lite.Translation.Application.Contracts.Translations;
using Obmerio.ZalnoRen.Lite.Translation.Wpf.ViewModels;
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Translation.Wpf.Views;

/// <summary>
/// Interaction logic for ListOfTranslation.xaml
/// </summary>
public partial class ListOfTranslation : ListOfView
{
    public ListOfTranslation()
    {
        InitializeComponent();
    }
}
