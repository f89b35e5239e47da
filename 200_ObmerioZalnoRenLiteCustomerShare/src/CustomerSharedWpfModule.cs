/*
 * Registers the customer search view models with Autofac so each resolve creates a new instance,
 * pairs each view model with its WPF view through data templates, and registers both with
 * HostManager under string keys.
 */
using Autofac;
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Common;
using Obmerio.ZalnoRen.Lite.Customer.Shared.Wpf.ViewModels;
using Obmerio.ZalnoRen.Lite.Customer.Shared.Wpf.Views;
using Obmerio.Wpf.Abstractions.Helpers;

namespace Obmerio.ZalnoRen.Lite.Customer.Shared.Wpf;

public class CustomerSharedWpfModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        builder.RegisterType<CustomerSearchViewModel>().As<ICustomerSearchViewModel>().InstancePerDependency();
        // The second registration makes the concrete type resolvable as well as through
        // ICustomerSearchViewModel.
        builder.RegisterType<CustomerSearchViewModel>().InstancePerDependency();
        builder.RegisterType<CustomerSearchTouchableViewModel>().InstancePerDependency();
        // data template
        DataTemplateHelper.RegisterDataTemplatesInCode([
            new (typeof(CustomerSearchViewModel), typeof(CustomerSearchView)),
            new (typeof(CustomerSearchTouchableViewModel), typeof(CustomerSearchTouchableView))
        ]);

        HostManager.RegisterViewModel("CustomerSearch", typeof(CustomerSearchViewModel));
        HostManager.RegisterViewModel("CustomerSearchTouchable", typeof(CustomerSearchTouchableViewModel));
    }
}
