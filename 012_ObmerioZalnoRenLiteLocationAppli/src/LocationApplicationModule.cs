/*
 * Wires the location application layer into an Autofac container by registering the contracts
 * module and then binding the province and district services to their interfaces. Loading this
 * module is enough to make both services resolvable.
 */
using Autofac;

using Obmerio.ZalnoRen.Lite.Location.Application.Contracts;
using Obmerio.ZalnoRen.Lite.Location.Application.Contracts.Districts;
using Obmerio.ZalnoRen.Lite.Location.Application.Contracts.Provinces;
using Obmerio.ZalnoRen.Lite.Location.Application.Districts;
using Obmerio.ZalnoRen.Lite.Location.Application.Provinces;

namespace Obmerio.ZalnoRen.Lite.Location.Application
{
    public class LocationApplicationModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            builder.RegisterModule<LocationApplicationContractsModule>();

            // InstancePerDependency gives each resolution its own service instance, so nothing
            // held by one instance is shared with another consumer.
            builder.RegisterType<ProvinceAppService>()
                .As<IProvinceAppService>()
                .InstancePerDependency();

            builder.RegisterType<DistrictAppService>()
                .As<IDistrictAppService>()
                .InstancePerDependency();
        }
    }
}
