/*
 * Autofac module for the contact domain; its Load adds no registrations.
 */
using Autofac;

namespace Obmerio.ZalnoRen.Lite.Contact.Domain;

public class ContactDomainModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
    }
}
