/*
 * Autofac module that first loads the contracts module and then binds three application services
 * to their interfaces. Each service is built as a fresh instance whenever it is resolved.
 */
using Autofac;
using Obmerio.ZalnoRen.Lite.EInvoice.Application.Contracts;
using Obmerio.ZalnoRen.Lite.EInvoice.Application.Contracts.DocumentNumberDefinitions;
using Obmerio.ZalnoRen.Lite.EInvoice.Application.Contracts.Records;
using Obmerio.ZalnoRen.Lite.EInvoice.Application.DocumentNumberDefinitions;
using Obmerio.ZalnoRen.Lite.EInvoice.Application.Records;

namespace Obmerio.ZalnoRen.Lite.EInvoice.Application;

public class EInvoiceApplicationModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        // Loading the contracts module here means one registration of this module also brings in
        // its registrations.
        builder.RegisterModule<EInvoiceApplicationContractsModule>();

        // InstancePerDependency gives every consumer its own service object, so no instance is
        // shared between them.
        builder.RegisterType<EInvoiceDocumentNumberDefinitionAppService>()
            .As<IEInvoiceDocumentNumberDefinitionAppService>()
            .InstancePerDependency();

        builder.RegisterType<EInvoiceRecordAppService>()
            .As<IEInvoiceRecordAppService>()
            .InstancePerDependency();

        builder.RegisterType<EInvoiceRecordLogAppService>()
            .As<IEInvoiceRecordLogAppService>()
            .InstancePerDependency();
    }
}
