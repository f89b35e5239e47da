/*
 * Code-behind for the translation add-or-edit view; the constructor only loads its XAML-defined
 * content.
 */
using Obmerio.Wpf.Abstractions.Controls;

using System.Windows.Controls;


namespace Obmerio.ZalnoRen.Lite.Translation.Wpf.Views;

public partial class AddOrEditTranslation : AddOrEditView
{
    #region Constructors

    public AddOrEditTranslation()
    {
        InitializeComponent();
    }
    #endregion Constructors
}
