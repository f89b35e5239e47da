/*
 * Registers PriceDisplayTypeManager in Autofac as a single shared instance, resolvable as itself,
 * as an IManagerLoader, and as the IManagerLoader named "PriceDisplayTypeManager".
 */
using Obmerio.Core;
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts.Common;
using Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts.Settings;
using Autofac;

namespace Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts;

public class InvoiceApplicationContractsModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        builder.Register((_ => new PriceDisplayTypeManager()) )
            .AsSelf().As<IManagerLoader>().Named<IManagerLoader>("PriceDisplayTypeManager").SingleInstance();
    }
}
