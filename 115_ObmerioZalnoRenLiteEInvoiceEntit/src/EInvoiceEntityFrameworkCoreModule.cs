/*
 * Autofac module that registers the EF Core repositories and the e-invoice service under their
 * domain interfaces and the generic repository interface. InstancePerDependency gives every
 * resolve a new instance, and because the repository constructors create a DbContext, each
 * resolved repository holds its own context.
 */
using Autofac;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.EInvoice.Domain.Entities;
using Obmerio.ZalnoRen.Lite.EInvoice.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.EInvoice.EntityFrameworkCore.Repositories;
using Obmerio.ZalnoRen.Lite.EInvoice.Application.Contracts.Services;

namespace Obmerio.ZalnoRen.Lite.EInvoice.EntityFrameworkCore;

public class EInvoiceEntityFrameworkCoreModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        builder.RegisterType<EfEInvoiceDocumentNumberDefinitionRepository>()
            .As<IRepository<EInvoiceDocumentNumberDefinition, Guid>>()
            .As<IEInvoiceDocumentNumberDefinitionRepository>()
            .Named<IListBaseRepository>(nameof(EfEInvoiceDocumentNumberDefinitionRepository))
            .InstancePerDependency();

        // It is registered under two IListBaseRepository names, so it can be resolved by its type
        // name or by the "EInvoiceRecordDataService" key.
        builder.RegisterType<EfEInvoiceRepository>()
            .As<IRepository<EInvoiceRecord, Guid>>()
            .As<IEInvoiceRepository>()
            .Named<IListBaseRepository>(nameof(EfEInvoiceRepository))
            .Named<IListBaseRepository>("EInvoiceRecordDataService")
            .InstancePerDependency();

        // Unlike the other two repositories, this one has no named IListBaseRepository
        // registration.
        builder.RegisterType<EfEInvoiceRecordLogRepository>()
            .As<IRepository<EInvoiceRecordLog, Guid>>()
            .As<IEInvoiceRecordLogRepository>()
            .InstancePerDependency();

        builder.RegisterType<EInvoiceService>()
            .As<IEInvoiceService>()
            .InstancePerDependency();
    }
}
