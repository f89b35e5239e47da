/*
 * Autofac module for the location domain whose Load registers no services.
 */
using Autofac;

namespace Obmerio.ZalnoRen.Lite.Location.Domain
{
    public class LocationDomainModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
        }
    }
}
