/*
 * Registers the installment application layer with an Autofac container. Loading it first pulls in
 * the contracts module, then binds five application service classes to their interfaces. Each
 * binding is per dependency, so every resolution builds a new service object.
 */
using Autofac;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Installments;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.InstallmentPlans;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.PromissoryNotes;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Rules;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.RuleOptions;
using Obmerio.ZalnoRen.Lite.Installment.Application.Installments;
using Obmerio.ZalnoRen.Lite.Installment.Application.InstallmentPlans;
using Obmerio.ZalnoRen.Lite.Installment.Application.PromissoryNotes;
using Obmerio.ZalnoRen.Lite.Installment.Application.Rules;
using Obmerio.ZalnoRen.Lite.Installment.Application.RuleOptions;

namespace Obmerio.ZalnoRen.Lite.Installment.Application
{
    public class InstallmentApplicationModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            // Nesting the contracts module here means a host that loads only this module still
            // gets every registration that module makes.
            builder.RegisterModule<InstallmentApplicationContractsModule>();

            // InstancePerDependency means no service instance is shared between two consumers or
            // two resolutions.
            builder.RegisterType<InstallmentPlanAppService>().As<IInstallmentPlanAppService>().InstancePerDependency();
            builder.RegisterType<InstallmentAppService>().As<IInstallmentAppService>().InstancePerDependency();
            builder.RegisterType<InstallmentRuleAppService>().As<IInstallmentRuleAppService>().InstancePerDependency();
            builder.RegisterType<InstallmentRuleOptionAppService>().As<IInstallmentRuleOptionAppService>().InstancePerDependency();
            builder.RegisterType<InstallmentPromissoryNoteParametersAppService>().As<IInstallmentPromissoryNoteParametersAppService>().InstancePerDependency();
        }
    }
}
