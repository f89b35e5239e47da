/*
 * Code-behind for the quick-login user control; its constructor only loads the XAML markup.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Controls;

namespace Obmerio.ZalnoRen.Lite.Identity.Wpf.Views;

[SuppressMessage("ReSharper", "RedundantExtendsListEntry")]
public partial class QuickLoginView : UserControl
{
    public QuickLoginView()
    {
        InitializeComponent();
    }
}
