/*
 * Wires the case screens into the Autofac container and the WPF host when this module is loaded.
 * Each of the three entity areas (case definitions, transaction groups and transactions) has a
 * list, add and edit view model, and receipt settings adds a fourth screen. Every screen goes
 * through three registrations: a container entry, a data template that pairs the view model type
 * with its view type, and a host name. Host names are the class names without the ViewModel
 * suffix.
 */
using Autofac;
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Case.Wpf.ViewModels;
using Obmerio.ZalnoRen.Lite.Case.Wpf.Views;
using Obmerio.Wpf.Abstractions.Helpers;

namespace Obmerio.ZalnoRen.Lite.Case.Wpf;

public class CaseWpfModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        // InstancePerDependency makes the container build a new view model on every resolve, so
        // open screens never share state through the container.
        builder.RegisterType<AddCaseDefinitionViewModel>().InstancePerDependency();
        builder.RegisterType<EditCaseDefinitionViewModel>().InstancePerDependency();
        builder.RegisterType<ListOfCaseDefinitionViewModel>().InstancePerDependency();

        builder.RegisterType<AddCaseTransactionGroupViewModel>().InstancePerDependency();
        builder.RegisterType<EditCaseTransactionGroupViewModel>().InstancePerDependency();
        builder.RegisterType<ListOfCaseTransactionGroupViewModel>().InstancePerDependency();

        builder.RegisterType<AddCaseTransactionViewModel>().InstancePerDependency();
        builder.RegisterType<EditCaseTransactionViewModel>().InstancePerDependency();
        builder.RegisterType<ListOfCaseTransactionViewModel>().InstancePerDependency();

        // Because As is used, the container exposes this type through ISettingsViewModel, both
        // unnamed and keyed as ReceiptSettings, rather than through the concrete type.
        builder
            .RegisterType<ReceiptSettingsViewModel>()
            .As<Obmerio.Core.ViewModels.ISettingsViewModel>()
            .Named<Obmerio.Core.ViewModels.ISettingsViewModel>("ReceiptSettings")
            .InstancePerDependency();

        // Each entry pairs a view model type with the view type that renders it. A view model left
        // out here has no view mapped to it in this list.
        DataTemplateHelper.RegisterDataTemplatesInCode(
        [
            new(typeof(ListOfCaseDefinitionViewModel), typeof(ListOfCaseDefinition)),
            new(typeof(AddCaseDefinitionViewModel), typeof(AddCaseDefinition)),
            new(typeof(EditCaseDefinitionViewModel), typeof(EditCaseDefinition)),

            new(typeof(ListOfCaseTransactionGroupViewModel), typeof(ListOfCaseTransactionGroup)),
            new(typeof(AddCaseTransactionGroupViewModel), typeof(AddCaseTransactionGroup)),
            new(typeof(EditCaseTransactionGroupViewModel), typeof(EditCaseTransactionGroup)),

            new(typeof(ListOfCaseTransactionViewModel), typeof(ListOfCaseTransaction)),
            new(typeof(AddCaseTransactionViewModel), typeof(AddCaseTransaction)),
            new(typeof(EditCaseTransactionViewModel), typeof(EditCaseTransaction)),
            new(typeof(ReceiptSettingsViewModel), typeof(ReceiptSettingsView))
        ]);

        // The string keys match the view class names, and ReceiptSettings matches the keyed
        // settings registration above.
        HostManager.RegisterViewModel("AddCaseDefinition", typeof(AddCaseDefinitionViewModel));
        HostManager.RegisterViewModel("EditCaseDefinition", typeof(EditCaseDefinitionViewModel));
        HostManager.RegisterViewModel("ListOfCaseDefinition", typeof(ListOfCaseDefinitionViewModel));

        HostManager.RegisterViewModel("AddCaseTransactionGroup", typeof(AddCaseTransactionGroupViewModel));
        HostManager.RegisterViewModel("EditCaseTransactionGroup", typeof(EditCaseTransactionGroupViewModel));
        HostManager.RegisterViewModel("ListOfCaseTransactionGroup", typeof(ListOfCaseTransactionGroupViewModel));

        HostManager.RegisterViewModel("AddCaseTransaction", typeof(AddCaseTransactionViewModel));
        HostManager.RegisterViewModel("EditCaseTransaction", typeof(EditCaseTransactionViewModel));
        HostManager.RegisterViewModel("ListOfCaseTransaction", typeof(ListOfCaseTransactionViewModel));

        HostManager.RegisterViewModel("ReceiptSettings", typeof(ReceiptSettingsViewModel));
    }
}
