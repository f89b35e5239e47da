/*
 * Registers the case transaction type manager as a single shared instance under three keys, and
 * creates the column descriptor service anew on each resolution.
 */
using Autofac;
using Obmerio.Abstractions;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Case.Application.Contracts.Common;

namespace Obmerio.ZalnoRen.Lite.Case.Application.Contracts
{
    public class CaseApplicationContractsModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {

            // Because all three registrations come from one SingleInstance registration, resolving
            // by type, by IManagerLoader or by name returns the same manager and therefore the
            // same cached lists.
            builder.Register(c => new CaseTransactionTypeManager()).As<IManagerLoader>().As<CaseTransactionTypeManager>().Named<IManagerLoader>("CaseTransactionTypeManager").SingleInstance();
            builder.RegisterType<CaseTransactionsColumnInfoDescriptorService>().As<IColumnInfoDescriptorService>().InstancePerDependency();
        }
    }
}
