/*
 * Code-behind that only loads the XAML layout for the channel manager dialog.
 */
using System.Windows.Controls;
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.Communication.Wpf.Views;

public partial class CommunicationChannelManagerView : SimpleView
{
    public CommunicationChannelManagerView()
    {
        InitializeComponent();
    }
}
