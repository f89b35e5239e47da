/*
 * Autofac module whose Load override is empty, so it registers nothing.
 */
using Autofac;

namespace Obmerio.ZalnoRen.Lite.Contact.Application.Contracts
{
    public class ContactApplicationContractsModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
        }
    }
}
