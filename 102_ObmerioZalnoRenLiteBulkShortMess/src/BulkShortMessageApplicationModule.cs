/*
 * Registers the bulk short message application layer with Autofac by pulling in the contracts
 * module, then binding the app service to its interface.
 */
using Autofac;
using Obmerio.ZalnoRen.Lite.BulkShortMessage.Application.Contracts;
using Obmerio.ZalnoRen.Lite.BulkShortMessage.Application.Contracts.BulkShortMessages;
using Obmerio.ZalnoRen.Lite.BulkShortMessage.Domain;

namespace Obmerio.ZalnoRen.Lite.BulkShortMessage.Application;

public class BulkShortMessageApplicationModule:Module
{
    protected override void Load(ContainerBuilder builder)
    {
        builder.RegisterModule<BulkShortMessageApplicationContractsModule>();

        // InstancePerDependency gives every resolution of IBulkShortMessageAppService its own new
        // BulkShortMessageAppService instance.
        builder.RegisterType<BulkShortMessages.BulkShortMessageAppService>().As<IBulkShortMessageAppService>().InstancePerDependency();
    }
}
