using Autofac;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Services;

namespace Obmerio.EntityFrameworkCore.SqlServer
{
    public class ObmerioEntityFrameworkCoreSqlServerModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            // A new backup service is created on each resolve, so no state is shared between
            // callers.
            builder.RegisterType<BackupDataService>().As<IBackupService>().InstancePerDependency();
        }
    }
}
