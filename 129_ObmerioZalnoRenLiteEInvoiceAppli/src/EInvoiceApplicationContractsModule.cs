/*
 * Registers ten lookup-manager classes in an Autofac container as singletons. Each registration
 * exposes one shared instance in three ways. It is one of the IManagerLoader services, so
 * resolving them all yields every manager in a single collection. It is also available as its
 * concrete class, for callers that need that manager, and under a string key equal to the class
 * name, for lookup by name. The lambdas defer construction until the first resolution.
 */
using Autofac;
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.EInvoice.Application.Contracts.Common;

namespace Obmerio.ZalnoRen.Lite.EInvoice.Application.Contracts
{
    public class EInvoiceApplicationContractsModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            // As, As and Named all hang off one registration marked SingleInstance. Resolving
            // EInvoiceDocumentTypeManager directly, by name, or among the IManagerLoader services
            // therefore returns the same object. Splitting these into separate Register calls
            // would create separate copies.
            builder.Register(_ => new EInvoiceDocumentTypeManager()).As<IManagerLoader>().As<EInvoiceDocumentTypeManager>().Named<IManagerLoader>("EInvoiceDocumentTypeManager").SingleInstance();
            builder.Register(_ => new InvoiceTypeCodeManager()).As<IManagerLoader>().As<InvoiceTypeCodeManager>().Named<IManagerLoader>("InvoiceTypeCodeManager").SingleInstance();
            builder.Register(_ => new EInvoiceItemDescriptionSourceManager()).As<IManagerLoader>().As<EInvoiceItemDescriptionSourceManager>().Named<IManagerLoader>("EInvoiceItemDescriptionSourceManager").SingleInstance();
            builder.Register(_ => new EInvoiceItemNameSourceManager()).As<IManagerLoader>().As<EInvoiceItemNameSourceManager>().Named<IManagerLoader>("EInvoiceItemNameSourceManager").SingleInstance();
            builder.Register(_ => new EInvoiceItemCodeSourceManager()).As<IManagerLoader>().As<EInvoiceItemCodeSourceManager>().Named<IManagerLoader>("EInvoiceItemCodeSourceManager").SingleInstance();
            builder.Register(_ => new EInvoiceUnitCodeManager()).As<IManagerLoader>().As<EInvoiceUnitCodeManager>().Named<IManagerLoader>("EInvoiceUnitCodeManager").SingleInstance();
            builder.Register(_ => new EInvoiceScenarioManager()).As<IManagerLoader>().As<EInvoiceScenarioManager>().Named<IManagerLoader>("EInvoiceScenarioManager").SingleInstance();
            builder.Register(_ => new EInvoiceProfileIdManager()).As<IManagerLoader>().As<EInvoiceProfileIdManager>().Named<IManagerLoader>("EInvoiceProfileIdManager").SingleInstance();
            builder.Register(_ => new EArchiveDeliveryTypeManager()).As<IManagerLoader>().As<EArchiveDeliveryTypeManager>().Named<IManagerLoader>("EArchiveDeliveryTypeManager").SingleInstance();
            builder.Register(_ => new EInvoiceStatuManager()).As<IManagerLoader>().As<EInvoiceStatuManager>().Named<IManagerLoader>("EInvoiceStatuManager").SingleInstance();
        }
    }
}
