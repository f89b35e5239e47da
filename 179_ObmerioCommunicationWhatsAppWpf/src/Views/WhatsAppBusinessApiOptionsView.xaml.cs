/*
 * Code-behind for the WhatsApp Business options view; the constructor only loads its XAML content.
 */
using System.Windows.Controls;
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.Communication.WhatsApp.Wpf.Views;

public partial class WhatsAppBusinessApiOptionsView : SimpleView
{
    public WhatsAppBusinessApiOptionsView()
    {
        InitializeComponent();
    }
}
