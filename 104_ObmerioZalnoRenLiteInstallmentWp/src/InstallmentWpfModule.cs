/*
 * Registers the installment screens with Autofac and links each view model both to its WPF view
 * and to a string key used by HostManager. Load does this in three passes. First it registers
 * every view model with the container. Then it hands seventeen view-model/view type pairs to
 * DataTemplateHelper. Finally it registers the same seventeen view models under keys. A new screen
 * needs an entry in each of the three places, and the counts currently match at seventeen.
 */
using Autofac;
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Installment.Wpf.ViewModels;
using Obmerio.ZalnoRen.Lite.Installment.Wpf.Views;
using Obmerio.Wpf.Abstractions.Helpers;
using System;
using System.Collections.Generic;

namespace Obmerio.ZalnoRen.Lite.Installment.Wpf
{
    public class InstallmentWpfModule : Module
    {
        /// <summary>
        /// Autofac calls Load when the module is registered into a ContainerBuilder. The
        /// DataTemplateHelper and HostManager calls are static calls, so they run at that point
        /// rather than on each resolve.
        /// </summary>
        protected override void Load(ContainerBuilder builder)
        {
            #region Rule

            // InstancePerDependency creates a fresh view model on every resolve. Each opened list
            // or add/edit screen therefore gets its own state instead of sharing one instance. The
            // same lifetime is used for every registration in this method.
            builder.RegisterType<ListOfInstallmentRuleViewModel>().InstancePerDependency();
            builder.RegisterType<AddInstallmentRuleViewModel>().InstancePerDependency();
            builder.RegisterType<EditInstallmentRuleViewModel>().InstancePerDependency();
            #endregion
            #region Plan

            builder.RegisterType<ListOfInstallmentPlanViewModel>().InstancePerDependency();
            builder.RegisterType<AddOrEditInstallmentPlanViewModel>().InstancePerDependency();
            #endregion

            #region RuleOption

            builder.RegisterType<ListOfInstallmentRuleOptionViewModel>().InstancePerDependency();
            builder.RegisterType<AddInstallmentRuleOptionViewModel>().InstancePerDependency();
            builder.RegisterType<EditInstallmentRuleOptionViewModel>().InstancePerDependency();
            #endregion

            #region Installment

            builder.RegisterType<ListOfInstallmentViewModel>().InstancePerDependency();
            builder.RegisterType<AddInstallmentViewModel>().InstancePerDependency();
            builder.RegisterType<EditInstallmentViewModel>().InstancePerDependency();
            #endregion
            #region InstallmentPayment

            builder.RegisterType<AddInstallmentPaymentViewModel>().InstancePerDependency();
            builder.RegisterType<EditInstallmentPaymentViewModel>().InstancePerDependency();
            #endregion

            #region InstallmentPromissoryNoteParameters

            builder.RegisterType<AddInstallmentPromissoryNoteParametersViewModel>().InstancePerDependency();
            builder.RegisterType<EditInstallmentPromissoryNoteParametersViewModel>().InstancePerDependency();
            #endregion

            // With As, Autofac exposes this type only as IOptionsViewModel and under the name
            // "InstallmentOptions", not as its own concrete type. Resolving
            // InstallmentOptionsViewModel directly from the container would therefore fail. The
            // name must stay equal to the HostManager key registered below.
            builder.RegisterType<InstallmentOptionsViewModel>()
                .As<Obmerio.Core.ViewModels.IOptionsViewModel>()
                .Named<Obmerio.Core.ViewModels.IOptionsViewModel>("InstallmentOptions")
                .InstancePerDependency();

            // This works the same way as the options registration above. It is exposed only as
            // ISettingsViewModel and named "InstallmentSettings", matching its HostManager key.
            builder.RegisterType<InstallmentSettingsViewModel>()
                .As<Obmerio.Core.ViewModels.ISettingsViewModel>()
                .Named<Obmerio.Core.ViewModels.ISettingsViewModel>("InstallmentSettings")
                .InstancePerDependency();

            // In each tuple, Item1 is the view model type and Item2 is the view type paired with
            // it. The list covers the same seventeen view models registered with Autofac above.
            List<Tuple<Type, Type>> registration =
            [
                new(typeof(ListOfInstallmentRuleViewModel), typeof(ListOfInstallmentRule)),
                new(typeof(AddInstallmentRuleViewModel), typeof(AddInstallmentRule)),
                new(typeof(EditInstallmentRuleViewModel), typeof(EditInstallmentRule)),
                new(typeof(ListOfInstallmentPlanViewModel), typeof(ListOfInstallmentPlan)),
                new(typeof(AddOrEditInstallmentPlanViewModel), typeof(AddOrEditInstallmentPlan)),
                new(typeof(ListOfInstallmentRuleOptionViewModel), typeof(ListOfInstallmentRuleOption)),
                new(typeof(AddInstallmentRuleOptionViewModel), typeof(AddInstallmentRuleOption)),
                new(typeof(EditInstallmentRuleOptionViewModel), typeof(EditInstallmentRuleOption)),
                new(typeof(ListOfInstallmentViewModel), typeof(ListOfInstallment)),
                new(typeof(AddInstallmentViewModel), typeof(AddInstallment)),
                new(typeof(EditInstallmentViewModel), typeof(EditInstallment)),
                new(typeof(AddInstallmentPaymentViewModel), typeof(AddInstallmentPayment)),
                new(typeof(EditInstallmentPaymentViewModel), typeof(EditInstallmentPayment)),
                new(typeof(AddInstallmentPromissoryNoteParametersViewModel), typeof(AddInstallmentPromissoryNoteParameters)),
                new(typeof(EditInstallmentPromissoryNoteParametersViewModel), typeof(EditInstallmentPromissoryNoteParameters)),
                new(typeof(InstallmentOptionsViewModel), typeof(InstallmentOptionsView)),
                new(typeof(InstallmentSettingsViewModel), typeof(InstallmentSettingsView))
            ];

            DataTemplateHelper.RegisterDataTemplatesInCode(registration);

            #region RegisterViewModel
            // Each key comes from nameof on the view class, so the key is the view's class name,
            // for example the string "ListOfInstallmentRule". Renaming a view class silently
            // changes the key that callers of HostManager must pass.
            HostManager.RegisterViewModel(nameof(ListOfInstallmentRule), typeof(ListOfInstallmentRuleViewModel));
            HostManager.RegisterViewModel(nameof(AddInstallmentRule), typeof(AddInstallmentRuleViewModel));
            HostManager.RegisterViewModel(nameof(EditInstallmentRule), typeof(EditInstallmentRuleViewModel));
            HostManager.RegisterViewModel(nameof(ListOfInstallmentPlan), typeof(ListOfInstallmentPlanViewModel));
            HostManager.RegisterViewModel(nameof(AddOrEditInstallmentPlan), typeof(AddOrEditInstallmentPlanViewModel));
            HostManager.RegisterViewModel(nameof(ListOfInstallmentRuleOption), typeof(ListOfInstallmentRuleOptionViewModel));
            HostManager.RegisterViewModel(nameof(AddInstallmentRuleOption), typeof(AddInstallmentRuleOptionViewModel));
            HostManager.RegisterViewModel(nameof(EditInstallmentRuleOption), typeof(EditInstallmentRuleOptionViewModel));
            HostManager.RegisterViewModel(nameof(ListOfInstallment), typeof(ListOfInstallmentViewModel));
            HostManager.RegisterViewModel(nameof(AddInstallment), typeof(AddInstallmentViewModel));
            HostManager.RegisterViewModel(nameof(EditInstallment), typeof(EditInstallmentViewModel));
            HostManager.RegisterViewModel(nameof(AddInstallmentPayment), typeof(AddInstallmentPaymentViewModel));
            HostManager.RegisterViewModel(nameof(EditInstallmentPayment), typeof(EditInstallmentPaymentViewModel));
            HostManager.RegisterViewModel(nameof(AddInstallmentPromissoryNoteParameters), typeof(AddInstallmentPromissoryNoteParametersViewModel));
            HostManager.RegisterViewModel(nameof(EditInstallmentPromissoryNoteParameters), typeof(EditInstallmentPromissoryNoteParametersViewModel));
            // Options and settings use literal keys instead of nameof, matching the Named
            // registrations above. Changing one string without the other leaves the container name
            // and the HostManager key out of step.
            HostManager.RegisterViewModel("InstallmentOptions", typeof(InstallmentOptionsViewModel));
            HostManager.RegisterViewModel("InstallmentSettings", typeof(InstallmentSettingsViewModel));
            #endregion
        }
    }
}
