/*
 * Registers the retail application layer with the Autofac container: it pulls in the contracts
 * module and maps the sales service interface to a new instance for every resolution.
 */
using Autofac;
using Obmerio.ZalnoRen.Lite.Retail.Application.Contracts;
using Obmerio.ZalnoRen.Lite.Retail.Application.Contracts.Services;
using Obmerio.ZalnoRen.Lite.Retail.Application.Services;

namespace Obmerio.ZalnoRen.Lite.Retail.Application;

public class RetailApplicationModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        builder.RegisterModule<RetailApplicationContractsModule>();
        builder.RegisterType<RetailSalesAppService>()
            .As<IRetailSalesAppService>()
            .InstancePerDependency();
    }
}
