/*
 * Autofac module that wires up the stock application layer. It loads the contracts module first,
 * then registers both transaction services under their interfaces so that callers resolve them by
 * interface.
 */
using Autofac;
using Obmerio.ZalnoRen.Lite.Stock.Application.Contracts;
using Obmerio.ZalnoRen.Lite.Stock.Application.Contracts.StockTransactionDetails;
using Obmerio.ZalnoRen.Lite.Stock.Application.Contracts.StockTransactions;
using Obmerio.ZalnoRen.Lite.Stock.Application.StockTransactionDetails;
using Obmerio.ZalnoRen.Lite.Stock.Application.StockTransactions;

namespace Obmerio.ZalnoRen.Lite.Stock.Application
{
    public class StockApplicationModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            builder.RegisterModule<StockApplicationContractsModule>();

            // InstancePerDependency gives each resolve its own service instance, so no state held
            // in a service object is shared between consumers.
            builder.RegisterType<StockTransactionAppService>()
                .As<IStockTransactionAppService>()
                .InstancePerDependency();

            builder.RegisterType<StockTransactionDetailAppService>()
                .As<IStockTransactionDetailAppService>()
                .InstancePerDependency();
        }
    }
}
