/*
 * Registers this module's services with an Autofac container when the module is loaded. Five
 * manager classes are each registered as one shared singleton, and each can be resolved in three
 * ways: through the IManagerLoader service, through its own class, and through IManagerLoader
 * under a name equal to the class name. The column descriptor service is registered separately and
 * gets a fresh instance on each resolution.
 */
using Autofac;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Common;

namespace Obmerio.ZalnoRen.Lite.Customer.Application.Contracts
{
    public class CustomerApplicationContractsModule : Autofac.Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            // The As and Named calls sit on a single registration, so SingleInstance makes all
            // three hand out the same CustomerTypeManager object. Resolving
            // IEnumerable<IManagerLoader> yields all five managers. Under Autofac's
            // last-registration-wins default, resolving a plain IManagerLoader returns
            // CustomerActivityManager.
            builder.Register(_ => new CustomerTypeManager()).As<IManagerLoader>()
                                                            .As<CustomerTypeManager>()
                                                            .Named<IManagerLoader>("CustomerTypeManager")
                                                            .SingleInstance();

            builder.Register(_ => new CustomerLegalTypeManager()).As<IManagerLoader>()
                                                                 .As<CustomerLegalTypeManager>()
                                                                 .Named<IManagerLoader>("CustomerLegalTypeManager")
                                                                 .SingleInstance();

            builder.Register(_ => new CustomerLegalEntityTypeManager()).As<IManagerLoader>()
                                                                       .As<CustomerLegalEntityTypeManager>()
                                                                       .Named<IManagerLoader>("CustomerLegalEntityTypeManager")
                                                                       .SingleInstance();

            builder.Register(_ => new CustomerStatuManager()).As<IManagerLoader>()
                                                             .As<CustomerStatuManager>()
                                                             .Named<IManagerLoader>("CustomerStatuManager")
                                                             .SingleInstance();

            builder.Register(_ => new CustomerActivityManager()).As<IManagerLoader>()
                                                                .As<CustomerActivityManager>()
                                                                .Named<IManagerLoader>("CustomerActivityManager")
                                                                .SingleInstance();

            // InstancePerDependency gives each consumer of IColumnInfoDescriptorService its own
            // new CustomersColumnInfoDescriptorService.
            builder.RegisterType<CustomersColumnInfoDescriptorService>()
                .As<IColumnInfoDescriptorService>()
                .InstancePerDependency();
        }
    }
}
