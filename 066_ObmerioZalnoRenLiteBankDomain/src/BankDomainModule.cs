/*
 * Autofac module for the bank domain, whose Load gets the container builder to add this assembly's
 * registrations.
 */
using Autofac;

namespace Obmerio.ZalnoRen.Lite.Bank.Domain;

public class BankDomainModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
    }
}
