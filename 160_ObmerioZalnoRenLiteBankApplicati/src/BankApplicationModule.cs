/*
 * Registers the bank application layer with an Autofac container: it first pulls in the contracts
 * module's registrations, then binds each of the five application services to its service
 * interface. Consumers resolve the interfaces, never the concrete classes, so swapping an
 * implementation only means changing its line here.
 */
using Autofac;
using Obmerio.ZalnoRen.Lite.Bank.Application.Accounts;
using Obmerio.ZalnoRen.Lite.Bank.Application.Banks;
using Obmerio.ZalnoRen.Lite.Bank.Application.Branches;
using Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Accounts;
using Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Banks;
using Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Branches;
using Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Transactions;
using Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Transfers;
using Obmerio.ZalnoRen.Lite.Bank.Application.Transactions;
using Obmerio.ZalnoRen.Lite.Bank.Application.Transfers;

namespace Obmerio.ZalnoRen.Lite.Bank.Application
{
    public class BankApplicationModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            // Registering the contracts module here means one registration of this module brings
            // in both layers.
            builder.RegisterModule<Contracts.BankApplicationContractsModule>();
            // InstancePerDependency gives every resolve of the interface its own new service
            // object, so no state is shared between the services' consumers.
            builder.RegisterType<BankAccountAppService>().As<IBankAccountAppService>().InstancePerDependency();
            builder.RegisterType<BankAppService>().As<IBankAppService>().InstancePerDependency();
            builder.RegisterType<BankBranchAppService>().As<IBankBranchAppService>().InstancePerDependency();
            builder.RegisterType<BankTransactionAppService>().As<IBankTransactionAppService>().InstancePerDependency();
            builder.RegisterType<BankTransferAppService>().As<IBankTransferAppService>().InstancePerDependency();
        }
    }
}
