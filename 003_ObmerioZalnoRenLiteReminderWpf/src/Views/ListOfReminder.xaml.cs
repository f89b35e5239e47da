/*
 * Code-behind for the reminder list view, built on ListOfView; its constructor only loads the XAML
 * layout.
 */
using DevExpress.Data;
using DevExpress.Xpf.Grid;
using Obmerio.ZalnoRen.Lite.Reminder.Application.Contracts.Reminders;
using Obmerio.Wpf.Abstractions.Controls;
using System.Windows;

namespace Obmerio.ZalnoRen.Lite.Reminder.Wpf.Views;

public partial class ListOfReminder : ListOfView
{
    public ListOfReminder()
    {
        InitializeComponent();
    }
}
