/*
 * Registers the bank lookup managers with the Autofac container builder. Each of the nine types is
 * exposed three ways: as IManagerLoader, as its own concrete type, and under a string key equal to
 * its class name. SingleInstance gives one shared instance per type for the container's lifetime,
 * and that same instance is returned whichever of the three services is asked for. Because every
 * registration shares the IManagerLoader service, resolving IEnumerable<IManagerLoader> yields all
 * nine.
 */
using Autofac;
using Obmerio.Abstractions;
using Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Common;

namespace Obmerio.ZalnoRen.Lite.Bank.Application.Contracts;

public class BankApplicationContractsModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        // The key string is what callers pass to ResolveNamed<IManagerLoader>; renaming the class
        // does not change the key, so both must be edited together.
        builder.RegisterType<BankAccountStatuManager>().As<Obmerio.Core.Common.IManagerLoader>().AsSelf().Named<Obmerio.Core.Common.IManagerLoader>("BankAccountStatuManager").SingleInstance();
        builder.RegisterType<BankBranchStatuManager>().As<Obmerio.Core.Common.IManagerLoader>().AsSelf().Named<Obmerio.Core.Common.IManagerLoader>("BankBranchStatuManager").SingleInstance();
        builder.RegisterType<BankStatuManager>().As<Obmerio.Core.Common.IManagerLoader>().AsSelf().Named<Obmerio.Core.Common.IManagerLoader>("BankStatuManager").SingleInstance();
        builder.RegisterType<BankAccountTypeManager>().As<Obmerio.Core.Common.IManagerLoader>().AsSelf().Named<Obmerio.Core.Common.IManagerLoader>("BankAccountTypeManager").SingleInstance();
        builder.RegisterType<BankTransactionTypeManager>().As<Obmerio.Core.Common.IManagerLoader>().AsSelf().Named<Obmerio.Core.Common.IManagerLoader>("BankTransactionTypeManager").SingleInstance();
        builder.RegisterType<BankTransactionDirectionManager>().As<Obmerio.Core.Common.IManagerLoader>().AsSelf().Named<Obmerio.Core.Common.IManagerLoader>("BankTransactionDirectionManager").SingleInstance();
        builder.RegisterType<BankTransactionStatusManager>().As<Obmerio.Core.Common.IManagerLoader>().AsSelf().Named<Obmerio.Core.Common.IManagerLoader>("BankTransactionStatusManager").SingleInstance();
        builder.RegisterType<BankReconciliationStatusManager>().As<Obmerio.Core.Common.IManagerLoader>().AsSelf().Named<Obmerio.Core.Common.IManagerLoader>("BankReconciliationStatusManager").SingleInstance();
        // Under Autofac's default rule that the last registration wins, this type is the one
        // returned when a single unnamed IManagerLoader is resolved. Adding lines below it changes
        // that result.
        builder.RegisterType<BankRelatedEntityTypeManager>().As<Obmerio.Core.Common.IManagerLoader>().AsSelf().Named<Obmerio.Core.Common.IManagerLoader>("BankRelatedEntityTypeManager").SingleInstance();
    }
}
