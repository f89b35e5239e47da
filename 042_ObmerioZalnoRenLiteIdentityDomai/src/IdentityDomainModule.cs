/*
 * Autofac module whose Load override adds no registrations to the container builder.
 */
using Autofac;

namespace Obmerio.ZalnoRen.Lite.Identity.Domain
{
    public class IdentityDomainModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {

        }
    }
}
