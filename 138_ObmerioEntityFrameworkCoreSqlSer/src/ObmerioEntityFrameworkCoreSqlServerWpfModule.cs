/*
 * Registers the SQL Server connection editor and backup view models with Autofac, with a new
 * instance per resolve. It pairs each view model with its WPF view for code-built data templates.
 * It also registers each view model with HostManager under a string key.
 */
using Autofac;
using Obmerio.Core.Common;
using Obmerio.EntityFrameworkCore.SqlServer.Wpf.ViewModels;
using Obmerio.EntityFrameworkCore.SqlServer.Wpf.Views;
using Obmerio.Wpf.Abstractions.Helpers;
using System.Collections.Generic;

namespace Obmerio.EntityFrameworkCore.SqlServer.Wpf;

public class ObmerioEntityFrameworkCoreSqlServerWpfModule : Module
{
	protected override void Load(ContainerBuilder builder)
	{
		builder.RegisterType<SqlServerConnectionEditorViewModel>().InstancePerDependency();
		builder.RegisterType<SqlServerBackupViewModel>().InstancePerDependency();

		// Each tuple pairs a view model type with the view type that renders it.
		List<Tuple<Type, Type>> mapList =
		[
			Tuple.Create(typeof(SqlServerConnectionEditorViewModel), typeof(SqlServerConnectionEditor)),
			Tuple.Create(typeof(SqlServerBackupViewModel), typeof(SqlServerBackupView))
		];
		DataTemplateHelper.RegisterDataTemplatesInCode(mapList);

		// These keys must match the strings callers pass to HostManager when they ask for these
		// view models.
		HostManager.RegisterViewModel("SqlServerConnectionEditor", typeof(SqlServerConnectionEditorViewModel));
		HostManager.RegisterViewModel("SqlServerBackup", typeof(SqlServerBackupViewModel));
	}
}
