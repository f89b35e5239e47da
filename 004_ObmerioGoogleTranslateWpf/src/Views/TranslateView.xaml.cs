/*
 * Code-behind for the translate view, which only loads its markup.
 */
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.Google.Translate.Wpf.Views;

public partial class TranslateView : SimpleView
{
    public TranslateView()
    {
        InitializeComponent();
    }
}
