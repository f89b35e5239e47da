/*
 * Code-behind for the WhatsApp Business sender view; the constructor only loads its XAML content.
 */
using System.Windows.Controls;
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.Communication.WhatsApp.Wpf.Views;

public partial class WhatsAppBusinessApiSenderView : SimpleView
{
    public WhatsAppBusinessApiSenderView()
    {
        InitializeComponent();
    }
}
