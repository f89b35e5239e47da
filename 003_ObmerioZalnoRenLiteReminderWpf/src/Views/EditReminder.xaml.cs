/*
 * Code-behind for the edit-reminder view; its constructor loads the XAML layout through
 * InitializeComponent.
 */
using Obmerio.ZalnoRen.Lite.Reminder.Application.Contracts.Reminders;
using Obmerio.Wpf.Abstractions.Controls;
using System.Windows.Controls;

namespace Obmerio.ZalnoRen.Lite.Reminder.Wpf.Views;

public partial class EditReminder : AddOrEditView
{
    public EditReminder()
    {
        InitializeComponent();
    }
}
