/*
 * Autofac module that wires up the PostgreSQL connection editor. Its Load registers the view
 * model, pairs it with its view for DataTemplateHelper, and records it with HostManager.
 */
using Autofac;
using Obmerio.Core.Common;
using Obmerio.EntityFrameworkCore.PostgreSql.Wpf.ViewModels;
using Obmerio.EntityFrameworkCore.PostgreSql.Wpf.Views;
using Obmerio.Wpf.Abstractions.Helpers;

namespace Obmerio.EntityFrameworkCore.PostgreSql.Wpf;

public class ObmerioEntityFrameworkCorePostgreSqlWpfModule : Module
{
	protected override void Load(ContainerBuilder builder)
	{
		// InstancePerDependency gives each resolve its own editor with its own Model, so no editor
		// state is shared.
		builder.RegisterType<PostgreSqlConnectionEditorViewModel>().InstancePerDependency();

		List<Tuple<Type, Type>> list =
		[
			new Tuple<Type, Type>(typeof(PostgreSqlConnectionEditorViewModel), typeof(PostgreSqlConnectionEditor))
		];
		DataTemplateHelper.RegisterDataTemplatesInCode(list);
		HostManager.RegisterViewModel("PostgreSqlConnectionEditor", typeof(PostgreSqlConnectionEditorViewModel));
	}
}
