/*
 * Registers the invoice application layer with Autofac: it adds the contracts module's
 * registrations and exposes InvoiceAppService as IInvoiceAppService.
 */
using Autofac;
using Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts;
using Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts.Invoices;
using Obmerio.ZalnoRen.Lite.Invoice.Application.Invoices;

namespace Obmerio.ZalnoRen.Lite.Invoice.Application;

public class InvoiceApplicationModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        builder.RegisterModule<InvoiceApplicationContractsModule>();
        // A new service instance is created for every resolution.
        builder.RegisterType<InvoiceAppService>().As<IInvoiceAppService>().InstancePerDependency();
    }
}
