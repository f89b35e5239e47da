/*
 * Registers the EF Core invoice repository with Autofac, so that resolving IInvoiceRepository
 * yields an EfInvoiceRepository.
 */
using Autofac;
using Obmerio.ZalnoRen.Lite.Invoice.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Invoice.EntityFrameworkCore.Repositories;
using Module = Autofac.Module;

namespace Obmerio.ZalnoRen.Lite.Invoice.EntityFrameworkCore;

public class InvoiceEntityFrameworkCoreModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        // InstancePerDependency creates a new repository on every resolve, so no instance is
        // shared between consumers.
        builder.RegisterType<EfInvoiceRepository>().As<IInvoiceRepository>().InstancePerDependency();
    }
}
