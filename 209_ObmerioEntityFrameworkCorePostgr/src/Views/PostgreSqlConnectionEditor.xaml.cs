using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.EntityFrameworkCore.PostgreSql.Wpf.Views;

/// <summary>
///     Interaction logic for PostgreSqlConnectionEditor.xaml
/// </summary>
public partial class PostgreSqlConnectionEditor : SimpleView
{
	/// <summary>
	/// Parameterless constructor is required so the data template can create the view.
	/// </summary>
	public PostgreSqlConnectionEditor()
	{
		InitializeComponent();
	}
}
