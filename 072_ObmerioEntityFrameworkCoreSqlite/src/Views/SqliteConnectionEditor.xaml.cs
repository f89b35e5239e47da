/*
 * Code-behind for the editor view that only loads its XAML content.
 */
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.EntityFrameworkCore.Sqlite.Wpf.Views;

public partial class SqliteConnectionEditor : SimpleView
{
    public SqliteConnectionEditor()
    {
        InitializeComponent();
    }
}
