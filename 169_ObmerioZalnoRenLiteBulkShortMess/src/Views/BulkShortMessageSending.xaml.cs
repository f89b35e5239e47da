/*
 * Code-behind for the bulk sending list view, which formats one grid column's dates.
 */
using System;
using DevExpress.Xpf.Grid;
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.BulkShortMessage.Wpf.Views;

public partial class BulkShortMessageSending : ListOfView
{
    public BulkShortMessageSending()
    {
        InitializeComponent();
    }

    private void BulkShortMessageGrid_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
    {
        // Only LastMessageDate cells holding a DateTime get day.month.year with 24-hour time; all
        // other cells keep their default text.
        if (e.Column.FieldName == "LastMessageDate" && e.Value is DateTime date)
        {
            e.DisplayText = date.ToString("dd.MM.yyyy HH:mm");
        }
    }
    
}
