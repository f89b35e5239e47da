using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.EntityFrameworkCore.SqlServer.Wpf.Views;

/// <summary>
/// Interaction logic for SqlServerBackupView.xaml
/// </summary>
public partial class SqlServerBackupView : SimpleView
{
    /// <summary>
    /// View for the backup dialog; its data comes from SqlServerBackupViewModel through the
    /// registered template.
    /// </summary>
    public SqlServerBackupView()
    {
        InitializeComponent();
    }
}
