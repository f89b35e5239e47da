using Autofac;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;

namespace Obmerio.EntityFrameworkCore.SqlServer
{
    public class ObmerioEntityFrameworkCoreSqlServerModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            // BackupDataService (IBackupService) belongs to the ZalnoRen SQL Server part and is registered by its module.
        }
    }
}
