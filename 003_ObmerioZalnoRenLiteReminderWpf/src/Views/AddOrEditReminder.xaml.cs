/*
 * Code-behind for the reminder add-or-edit view, whose constructor only loads its XAML content.
 */
using Obmerio.ZalnoRen.Lite.Reminder.Wpf.ViewModels;
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Reminder.Wpf.Views;

public partial class AddOrEditReminder : AddOrEditView
{
    public AddOrEditReminder()
    {
        InitializeComponent();
    }
}
