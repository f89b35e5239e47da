using Autofac;
using Obmerio.ZalnoRen.Lite.DatabaseCopier.Application.DatabaseCopier;

namespace Obmerio.ZalnoRen.Lite.DatabaseCopier.Application;

public class DatabaseCopierApplicationModule : Module
{
    /// <summary>
    /// The copy screen (124) resolves IDatabaseCopyAppService; it gets every registered IMigrationService.
    /// </summary>
    protected override void Load(ContainerBuilder builder)
    {
        builder.RegisterType<DatabaseCopyAppService>().As<IDatabaseCopyAppService>().InstancePerDependency();
    }
}
