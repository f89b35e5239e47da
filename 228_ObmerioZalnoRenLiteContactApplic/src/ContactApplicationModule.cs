/*
 * Autofac module for the contact application layer: it loads the contracts module, then maps
 * IContactAppService to ContactAppService.
 */
using Autofac;
using Obmerio.ZalnoRen.Lite.Contact.Application.Contracts;
using Obmerio.ZalnoRen.Lite.Contact.Application.Contracts.Contacts;

namespace Obmerio.ZalnoRen.Lite.Contact.Application;

public class ContactApplicationModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        builder.RegisterModule<ContactApplicationContractsModule>();

        // A fresh service is built for every resolution, so no instance is shared between
        // consumers.
        builder.RegisterType<Contacts.ContactAppService>()
               .As<IContactAppService>()
               .InstancePerDependency();
    }
}
