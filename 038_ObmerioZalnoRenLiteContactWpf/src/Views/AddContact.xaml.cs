/*
 * Code-behind for the add contact view, which loads its XAML markup on construction.
 */
using Obmerio.Wpf.Abstractions.Controls;
using System.Windows;

namespace Obmerio.ZalnoRen.Lite.Contact.Wpf.Views;

public partial class AddContact : AddOrEditView
{
    public AddContact()
    {
        InitializeComponent();
    }
}
