/*
 * Registers ReportsProvider with Autofac as the one shared IReportsProvider for the whole
 * container lifetime.
 */
using Autofac;
using Obmerio.ZalnoRen.Lite.Core.Services;

namespace Obmerio.ZalnoRen.Reports.Reports;

public class ReportsModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        builder.RegisterType<ReportsProvider>()
            .As<IReportsProvider>()
            .SingleInstance();
    }
}
