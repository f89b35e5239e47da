/*
 * Code-behind for the contact add/edit view, built on AddOrEditView; the constructor only loads
 * the XAML.
 */
using Obmerio.ZalnoRen.Lite.Contact.Wpf.ViewModels;
using Obmerio.Wpf.Abstractions.Controls;
using System.Windows.Controls;

namespace Obmerio.ZalnoRen.Lite.Contact.Wpf.Views
{
    /// <summary>
    /// Логика взаимодействия для AddOrEditContact.xaml
    /// </summary>
    public partial class AddOrEditContact : AddOrEditView
    {
        public AddOrEditContact()
        {
            InitializeComponent();
        }
    }
}
