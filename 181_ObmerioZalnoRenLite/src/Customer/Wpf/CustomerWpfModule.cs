/*
 * Wires the customer screens into the app in three steps, after pulling in the shared customer
 * module. First it registers each add, edit, list, options and settings view model with Autofac.
 * Next it registers code-side data templates that map each view model to its view. Last it
 * registers string keys that HostManager uses to find view model types during navigation. Each of
 * the fourteen view model types appears once in the template list and once among the HostManager
 * keys. The options and settings names are used both as Autofac names and as HostManager keys, so
 * renaming one means changing both places.
 */
using Autofac;
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Customer.Shared.Wpf;
using Obmerio.ZalnoRen.Lite.Customer.Wpf.ViewModels;
using Obmerio.ZalnoRen.Lite.Customer.Wpf.Views;
using Obmerio.ZalnoRen.Lite.Views;
using Obmerio.Wpf.Abstractions.Helpers;
using Module = Autofac.Module;

namespace Obmerio.ZalnoRen.Lite.Customer.Wpf;

/// <summary>
/// Autofac module: adding it to a ContainerBuilder makes Autofac call Load while the container is
/// being built.
/// </summary>
public class CustomerWpfModule : Module
{
    /// <summary>
    /// Only the RegisterModule and RegisterType calls go onto the supplied builder. The
    /// DataTemplateHelper and HostManager calls act outside it, so they happen whenever Load runs,
    /// not when types are resolved.
    /// </summary>
    protected override void Load(ContainerBuilder builder)
    {
        // Registered first, so whatever the shared customer module provides ends up in the same
        // container as these view models.
        builder.RegisterModule<CustomerSharedWpfModule>();
        
        // InstancePerDependency makes the container build a fresh view model on every resolve. Two
        // open add or edit screens therefore never receive the same instance from the container.
        builder.RegisterType<AddCustomerViewModel>().InstancePerDependency();
        builder.RegisterType<EditCustomerViewModel>().InstancePerDependency();
        builder.RegisterType<AddCustomerGroupViewModel>().InstancePerDependency();
        builder.RegisterType<EditCustomerGroupViewModel>().InstancePerDependency();
        builder.RegisterType<AddCustomerTransactionViewModel>().InstancePerDependency();
        builder.RegisterType<EditCustomerTransactionViewModel>().InstancePerDependency();
        builder.RegisterType<AddCustomerActivityViewModel>().InstancePerDependency();
        builder.RegisterType<EditCustomerActivityViewModel>().InstancePerDependency();
        // List view models use the same per-resolve lifetime as the add and edit ones.
        builder.RegisterType<ListOfCustomerViewModel>().InstancePerDependency();
        builder.RegisterType<ListOfCustomerGroupViewModel>().InstancePerDependency();
        builder.RegisterType<ListOfCustomerTransactionViewModel>().InstancePerDependency();
        builder.RegisterType<ListOfCustomerActivityViewModel>().InstancePerDependency();

        // Options ViewModel (Named registration for DI)
        builder.RegisterType<CustomerOptionsViewModel>()
            .As<Obmerio.Core.ViewModels.IOptionsViewModel>()
            .Named<Obmerio.Core.ViewModels.IOptionsViewModel>("CustomerOptions")
            .InstancePerDependency();

        // Settings ViewModel (Named registration for DI)
        builder.RegisterType<CustomerSettingsViewModel>()
            .As<Obmerio.Core.ViewModels.ISettingsViewModel>()
            .Named<Obmerio.Core.ViewModels.ISettingsViewModel>("CustomerSettings")
            .InstancePerDependency();

        // Register DataTemplates in code-behind
        DataTemplateHelper.RegisterDataTemplatesInCode([
            new (typeof(ListOfCustomerViewModel), typeof(ListOfCustomer)),
            new (typeof(ListOfCustomerGroupViewModel), typeof(ListOfCustomerGroup)),
            new (typeof(ListOfCustomerTransactionViewModel), typeof(ListOfCustomerTransaction)),
            new (typeof(ListOfCustomerActivityViewModel), typeof(ListOfCustomerActivity)),
            new (typeof(AddCustomerViewModel), typeof(AddCustomer)),
            new (typeof(EditCustomerViewModel), typeof(EditCustomer)),
            new (typeof(AddCustomerGroupViewModel), typeof(AddCustomerGroup)),
            new (typeof(EditCustomerGroupViewModel), typeof(EditCustomerGroup)),
            new (typeof(AddCustomerTransactionViewModel), typeof(AddCustomerTransaction)),
            new (typeof(EditCustomerTransactionViewModel), typeof(EditCustomerTransaction)),
            new (typeof(AddCustomerActivityViewModel), typeof(AddCustomerActivity)),
            new (typeof(EditCustomerActivityViewModel), typeof(EditCustomerActivity)),
            new (typeof(CustomerOptionsViewModel), typeof(CustomerOptionsView)),
            new (typeof(CustomerSettingsViewModel), typeof(CustomerSettingsView)),
        ]);

        // Register ViewModel types with HostManager for navigation resolution
        HostManager.RegisterViewModel("AddCustomer", typeof(AddCustomerViewModel));
        // Each key is the view name without the ViewModel suffix. Navigation code must pass
        // exactly this string to reach the paired type, so renaming a key without updating its
        // callers breaks that route.
        HostManager.RegisterViewModel("EditCustomer", typeof(EditCustomerViewModel));
        HostManager.RegisterViewModel("AddCustomerGroup", typeof(AddCustomerGroupViewModel));
        HostManager.RegisterViewModel("EditCustomerGroup", typeof(EditCustomerGroupViewModel));
        HostManager.RegisterViewModel("AddCustomerTransaction", typeof(AddCustomerTransactionViewModel));
        HostManager.RegisterViewModel("EditCustomerTransaction", typeof(EditCustomerTransactionViewModel));
        HostManager.RegisterViewModel("AddCustomerActivity", typeof(AddCustomerActivityViewModel));
        HostManager.RegisterViewModel("EditCustomerActivity", typeof(EditCustomerActivityViewModel));
        HostManager.RegisterViewModel("ListOfCustomer", typeof(ListOfCustomerViewModel));
        HostManager.RegisterViewModel("ListOfCustomerGroup", typeof(ListOfCustomerGroupViewModel));
        HostManager.RegisterViewModel("ListOfCustomerTransaction", typeof(ListOfCustomerTransactionViewModel));
        HostManager.RegisterViewModel("ListOfCustomerActivity", typeof(ListOfCustomerActivityViewModel));
        // Register Options ViewModel type with HostManager for navigation resolution
        HostManager.RegisterViewModel("CustomerOptions", typeof(CustomerOptionsViewModel));
        // Register Settings ViewModel type with HostManager for navigation resolution
        HostManager.RegisterViewModel("CustomerSettings", typeof(CustomerSettingsViewModel));
    }
}
