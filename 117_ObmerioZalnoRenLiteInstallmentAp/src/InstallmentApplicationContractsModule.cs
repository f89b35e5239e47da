/*
 * Registers twelve manager classes with an Autofac container, and registers each one the same
 * three ways: as Obmerio.Core.Common.IManagerLoader, as its own concrete type, and as an
 * IManagerLoader keyed by its class name. Every registration ends in SingleInstance. As a result,
 * all three routes resolve to one shared object per container, and state that a manager holds is
 * seen by every consumer. Autofac calls Load when the module is registered on a ContainerBuilder,
 * before the container is built, so these registrations exist only in containers built after that.
 */
using Autofac;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Common;

namespace Obmerio.ZalnoRen.Lite.Installment.Application.Contracts
{
    /// <summary>
    /// To add a manager, copy one block below. Leaving out any of its As or Named lines makes the
    /// manager unreachable by that route, for example by name or in the IManagerLoader collection.
    /// </summary>
    public class InstallmentApplicationContractsModule : Module
    {
        /// <summary>
        /// The call order inside Load matters for plain IManagerLoader lookups, because Autofac
        /// hands out the last registration for a service when one instance is asked for.
        /// </summary>
        protected override void Load(ContainerBuilder builder)
        {
            // Resolving IEnumerable<IManagerLoader> yields all twelve managers in registration
            // order. The key passed to Named comes from nameof, so renaming a class also changes
            // the string key that callers must use to resolve it by name.
            builder.RegisterType<InstallmentPlanStatusManager>()
                .As<Obmerio.Core.Common.IManagerLoader>()
                .As<InstallmentPlanStatusManager>()
                .Named<Obmerio.Core.Common.IManagerLoader>(nameof(InstallmentPlanStatusManager))
                .SingleInstance();

            builder.RegisterType<InstallmentRuleScopeManager>()
                .As<Obmerio.Core.Common.IManagerLoader>()
                .As<InstallmentRuleScopeManager>()
                .Named<Obmerio.Core.Common.IManagerLoader>(nameof(InstallmentRuleScopeManager))
                .SingleInstance();

            builder.RegisterType<InstallmentSourceTypeManager>()
                .As<Obmerio.Core.Common.IManagerLoader>()
                .As<InstallmentSourceTypeManager>()
                .Named<Obmerio.Core.Common.IManagerLoader>(nameof(InstallmentSourceTypeManager))
                .SingleInstance();

            builder.RegisterType<InstallmentStatusManager>()
                .As<Obmerio.Core.Common.IManagerLoader>()
                .As<InstallmentStatusManager>()
                .Named<Obmerio.Core.Common.IManagerLoader>(nameof(InstallmentStatusManager))
                .SingleInstance();

            builder.RegisterType<RemainderCollectionMonthManager>()
                .As<Obmerio.Core.Common.IManagerLoader>()
                .As<RemainderCollectionMonthManager>()
                .Named<Obmerio.Core.Common.IManagerLoader>(nameof(RemainderCollectionMonthManager))
                .SingleInstance();

            builder.RegisterType<InstallmentPromissoryNotePrintStyleManager>()
                .As<Obmerio.Core.Common.IManagerLoader>()
                .As<InstallmentPromissoryNotePrintStyleManager>()
                .Named<Obmerio.Core.Common.IManagerLoader>(nameof(InstallmentPromissoryNotePrintStyleManager))
                .SingleInstance();

            builder.RegisterType<InstallmentPromissoryNotePrintMethodManager>()
                .As<Obmerio.Core.Common.IManagerLoader>()
                .As<InstallmentPromissoryNotePrintMethodManager>()
                .Named<Obmerio.Core.Common.IManagerLoader>(nameof(InstallmentPromissoryNotePrintMethodManager))
                .SingleInstance();

            builder.RegisterType<InstallmentPromissoryNoteAmountAgreementTypeManager>()
                .As<Obmerio.Core.Common.IManagerLoader>()
                .As<InstallmentPromissoryNoteAmountAgreementTypeManager>()
                .Named<Obmerio.Core.Common.IManagerLoader>(nameof(InstallmentPromissoryNoteAmountAgreementTypeManager))
                .SingleInstance();

            builder.RegisterType<InstallmentPromissoryNoteSuffixManager>()
                .As<Obmerio.Core.Common.IManagerLoader>()
                .As<InstallmentPromissoryNoteSuffixManager>()
                .Named<Obmerio.Core.Common.IManagerLoader>(nameof(InstallmentPromissoryNoteSuffixManager))
                .SingleInstance();

            builder.RegisterType<InstallmentPromissoryNoteAcceptanceSuffixManager>()
                .As<Obmerio.Core.Common.IManagerLoader>()
                .As<InstallmentPromissoryNoteAcceptanceSuffixManager>()
                .Named<Obmerio.Core.Common.IManagerLoader>(nameof(InstallmentPromissoryNoteAcceptanceSuffixManager))
                .SingleInstance();

            builder.RegisterType<InstallmentPromissoryNoteCentsPayableSuffixManager>()
                .As<Obmerio.Core.Common.IManagerLoader>()
                .As<InstallmentPromissoryNoteCentsPayableSuffixManager>()
                .Named<Obmerio.Core.Common.IManagerLoader>(nameof(InstallmentPromissoryNoteCentsPayableSuffixManager))
                .SingleInstance();

            // This block is last, so a plain unnamed IManagerLoader resolve returns this manager.
            // Adding a block after it changes which manager that lookup gets.
            builder.RegisterType<InstallmentPromissoryNoteOrderOfPaymentSuffixManager>()
                .As<Obmerio.Core.Common.IManagerLoader>()
                .As<InstallmentPromissoryNoteOrderOfPaymentSuffixManager>()
                .Named<Obmerio.Core.Common.IManagerLoader>(nameof(InstallmentPromissoryNoteOrderOfPaymentSuffixManager))
                .SingleInstance();
        }
    }
}
