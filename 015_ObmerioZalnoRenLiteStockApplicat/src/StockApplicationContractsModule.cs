/*
 * Autofac module that registers two manager objects as shared single instances and a
 * column-descriptor service created anew for each resolve.
 */
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Stock.Application.Contracts.Common;
using Autofac;

namespace Obmerio.ZalnoRen.Lite.Stock.Application.Contracts;


public class StockApplicationContractsModule:Module

{
    protected override void Load(ContainerBuilder builder)
    {

        // As, Named and AsSelf all resolve to this one instance, whether it is requested by
        // interface, by its key string or by concrete type.
        builder.Register(_ => new ReceiptTypeManager())
            .As<IManagerLoader>()
            .Named<IManagerLoader>("ReceiptTypeManager")
            .SingleInstance().AsSelf();

        builder.Register(_ => new PaymentTypeManager())
            .As<IManagerLoader>()
            .Named<IManagerLoader>("PaymentTypeManager")
            .SingleInstance().AsSelf();

        builder.RegisterType<StockTransactionsColumnInfoDescriptorService>().As<IColumnInfoDescriptorService>().InstancePerDependency();
    }
}
