/*
 * Code-behind for the contact list view, which loads its XAML markup on construction.
 */
using Obmerio.Wpf.Abstractions.Controls;
using System.Windows;

namespace Obmerio.ZalnoRen.Lite.Contact.Wpf.Views;

public partial class ListOfContact : ListOfView
{
    public ListOfContact()
    {
        InitializeComponent();
    }
}
