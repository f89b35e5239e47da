/*
 * Code-behind that only loads the XAML layout for the message sender dialog.
 */
using System.Windows.Controls;
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.Communication.Wpf.Views;

public partial class CommunicationSenderView : SimpleView
{
    public CommunicationSenderView()
    {
        InitializeComponent();
    }
}
