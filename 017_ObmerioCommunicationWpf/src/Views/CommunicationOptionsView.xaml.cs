/*
 * Code-behind that only loads the XAML layout for the communication options page.
 */
using System.Windows.Controls;
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.Communication.Wpf.Views;

public partial class CommunicationOptionsView : SimpleView
{
    public CommunicationOptionsView()
    {
        InitializeComponent();
    }
}
