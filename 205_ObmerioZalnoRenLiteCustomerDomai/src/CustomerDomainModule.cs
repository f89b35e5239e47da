/*
 * Autofac module for the customer domain; its Load override adds no registrations to the builder.
 */
using Autofac;

namespace Obmerio.ZalnoRen.Lite.Customer.Domain
{
    public class CustomerDomainModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
          
        }
    }
}
