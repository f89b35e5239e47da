/*
 * Autofac module that wires up the e-invoice screens in three steps when the container loads. It
 * registers each view model type, pairs each view model with the WPF view that displays it, and
 * gives HostManager a navigation name for each view model. The options view model is also exposed
 * as IOptionsViewModel under the key "EInvoiceOptions", the same literal passed to HostManager.
 * Each screen appears once in every one of the three steps.
 */
using Autofac;
using Obmerio.Core.Common;
using Obmerio.Core.ViewModels;
using Obmerio.ZalnoRen.Lite.EInvoice.Wpf.ViewModels;
using Obmerio.ZalnoRen.Lite.EInvoice.Wpf.Views;
using Obmerio.Wpf.Abstractions.Helpers;

namespace Obmerio.ZalnoRen.Lite.EInvoice.Wpf;

/// <summary>
/// Registers the e-invoice screens (records, document number definitions, options), ties each view
/// model to its view and names them for navigation.
/// </summary>
public class EInvoiceWpfModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        // InstancePerDependency gives every resolve its own instance, so two open screens of the
        // same kind never share view model state.
        builder.RegisterType<ListOfEInvoiceRecordViewModel>().InstancePerDependency();
        builder.RegisterType<EditEInvoiceRecordViewModel>().InstancePerDependency();
        builder.RegisterType<ListOfEInvoiceDocumentNumberDefinitionViewModel>().InstancePerDependency();
        builder.RegisterType<AddEInvoiceDocumentNumberDefinitionViewModel>().InstancePerDependency();
        builder.RegisterType<EditEInvoiceDocumentNumberDefinitionViewModel>().InstancePerDependency();
        // The named registration lets a host resolve the options page by key rather than by
        // concrete type.
        builder.RegisterType<EInvoiceOptionsViewModel>()
            .As<IOptionsViewModel>()
            .Named<IOptionsViewModel>("EInvoiceOptions")
            .InstancePerDependency();

        // Each pair ties a view model type to the view type used as its data template.
        DataTemplateHelper.RegisterDataTemplatesInCode([
            new(typeof(ListOfEInvoiceRecordViewModel), typeof(ListOfEInvoiceRecord)),
            new(typeof(EditEInvoiceRecordViewModel), typeof(EditEInvoiceRecord)),
            new(typeof(ListOfEInvoiceDocumentNumberDefinitionViewModel), typeof(ListOfEInvoiceDocumentNumberDefinition)),
            new(typeof(AddEInvoiceDocumentNumberDefinitionViewModel), typeof(AddEInvoiceDocumentNumberDefinition)),
            new(typeof(EditEInvoiceDocumentNumberDefinitionViewModel), typeof(EditEInvoiceDocumentNumberDefinition)),
            new(typeof(EInvoiceOptionsViewModel), typeof(EInvoiceOptionsView))
        ]);

        // The names are the ones the invoice list, the options page and the lists navigate to.
        HostManager.RegisterViewModel(nameof(ListOfEInvoiceRecord), typeof(ListOfEInvoiceRecordViewModel));
        // Names come from nameof on the view types, so renaming a view class changes the name that
        // navigation has to use.
        HostManager.RegisterViewModel(nameof(EditEInvoiceRecord), typeof(EditEInvoiceRecordViewModel));
        HostManager.RegisterViewModel(nameof(ListOfEInvoiceDocumentNumberDefinition), typeof(ListOfEInvoiceDocumentNumberDefinitionViewModel));
        HostManager.RegisterViewModel(nameof(AddEInvoiceDocumentNumberDefinition), typeof(AddEInvoiceDocumentNumberDefinitionViewModel));
        HostManager.RegisterViewModel(nameof(EditEInvoiceDocumentNumberDefinition), typeof(EditEInvoiceDocumentNumberDefinitionViewModel));
        // Unlike the other entries, this name is a literal rather than nameof of the view. It
        // matches the key of the Named registration above.
        HostManager.RegisterViewModel("EInvoiceOptions", typeof(EInvoiceOptionsViewModel));
    }
}
