/*
 * Registers the customer application layer with an Autofac container. Load first pulls in the
 * contracts module, then binds each application service class to its contract interface so that
 * consumers resolve the interface. Every service is registered per dependency, so each resolution
 * creates a new instance.
 */
using Autofac;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.CustomerActivities;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.CustomerGroups;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.CustomerProperties;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Customers;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.CustomerTransactions;

namespace Obmerio.ZalnoRen.Lite.Customer.Application;

public class CustomerApplicationModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        // The contracts module is registered as a nested module ahead of the services that
        // implement its interfaces.
        builder.RegisterModule<CustomerApplicationContractsModule>();


        // Fully qualified names select the service classes from sibling namespaces, since only the
        // contracts namespaces are imported here.
        builder.RegisterType<CustomerActivities.CustomerActivityAppService>()
            .As<ICustomerActivityAppService>()
            .InstancePerDependency();

        builder.RegisterType<CustomerGroups.CustomerGroupAppService>()
            .As<ICustomerGroupAppService>()
            .InstancePerDependency();

        builder.RegisterType<CustomerProperties.CustomerPropertyAppService>()
            .As<ICustomerPropertyAppService>()
            .InstancePerDependency();

        builder.RegisterType<Customers.CustomerAppService>()
            .As<ICustomerAppService>()
            .InstancePerDependency();

        builder.RegisterType<CustomerTransactions.CustomerTransactionAppService>()
            .As<ICustomerTransactionAppService>()
            .InstancePerDependency();
    }
}
