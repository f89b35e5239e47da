/*
 * Registers the case application services with an Autofac container: loading this module first
 * pulls in the contracts module, then binds each of the three service interfaces to its
 * implementation, and every resolution of those interfaces creates a new instance.
 */
using Autofac;
using Obmerio.ZalnoRen.Lite.Case.Application.Contracts;
using Obmerio.ZalnoRen.Lite.Case.Application.Contracts.CaseDefinitions;
using Obmerio.ZalnoRen.Lite.Case.Application.Contracts.CaseTransactions;
using Obmerio.ZalnoRen.Lite.Case.Application.Contracts.CaseTransactionGroups;
using Obmerio.ZalnoRen.Lite.Case.Application.CaseDefinitions;
using Obmerio.ZalnoRen.Lite.Case.Application.CaseTransactions;
using Obmerio.ZalnoRen.Lite.Case.Application.CaseTransactionGroups;

namespace Obmerio.ZalnoRen.Lite.Case.Application
{
    public class CaseApplicationModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            // Nesting the contracts module here means a host only needs to register this one
            // module to get both sets of registrations.
            builder.RegisterModule<CaseApplicationContractsModule>();
            // InstancePerDependency gives each consumer its own service object, so no state is
            // shared between them.
            builder.RegisterType<CaseDefinitionAppService>().As<ICaseDefinitionAppService>()
                .InstancePerDependency();
            builder.RegisterType<CaseTransactionGroupAppService>().As<ICaseTransactionGroupAppService>()
                .InstancePerDependency();
            builder.RegisterType<CaseTransactionAppService>().As<ICaseTransactionAppService>()
                .InstancePerDependency();
        }
    }
}
