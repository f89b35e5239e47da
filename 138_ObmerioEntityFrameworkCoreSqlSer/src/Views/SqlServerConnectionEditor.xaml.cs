/*
 * Code-behind for the connection editor view; its constructor only loads the XAML layout through
 * InitializeComponent.
 */
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.EntityFrameworkCore.SqlServer.Wpf.Views;

/// <summary>
/// Interaction logic for SqlServerConnectionEditor.xaml
/// </summary>
public partial class SqlServerConnectionEditor : SimpleView
{
    public SqlServerConnectionEditor()
    {
        InitializeComponent();
    }
}
