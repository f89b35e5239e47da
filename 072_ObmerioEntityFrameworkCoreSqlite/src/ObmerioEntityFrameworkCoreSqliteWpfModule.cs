/*
 * Autofac module that registers the SQLite connection editor view model as a fresh instance per
 * resolution, pairs it with its view for data templating, and registers it with HostManager under
 * "SqliteConnectionEditor".
 */
using Obmerio.Core.Common;
using Obmerio.EntityFrameworkCore.Sqlite.Wpf.ViewModels;
using Obmerio.EntityFrameworkCore.Sqlite.Wpf.Views;
using Obmerio.Wpf.Abstractions.Helpers;
using Autofac;

namespace Obmerio.EntityFrameworkCore.Sqlite.Wpf;

public class ObmerioEntityFrameworkCoreSqliteWpfModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        builder.RegisterType<SqliteConnectionEditorViewModel>().InstancePerDependency();

        DataTemplateHelper.RegisterDataTemplatesInCode([
            new(typeof(SqliteConnectionEditorViewModel), typeof(SqliteConnectionEditor)),
        ]);
        HostManager.RegisterViewModel("SqliteConnectionEditor", typeof(SqliteConnectionEditorViewModel));
    }
}
