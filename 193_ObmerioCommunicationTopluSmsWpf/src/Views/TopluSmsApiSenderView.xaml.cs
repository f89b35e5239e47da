/*
 * Code-behind for the TopluSms sender view; the constructor only loads its XAML-defined layout.
 */
using Obmerio.Wpf.Abstractions.Controls;
using System.Windows.Controls;
namespace Obmerio.Communication.TopluSms.Wpf.Views;

public partial class TopluSmsApiSenderView : SimpleView
{
    public TopluSmsApiSenderView()
        : base()
    {
        this.InitializeComponent();
    }
}
