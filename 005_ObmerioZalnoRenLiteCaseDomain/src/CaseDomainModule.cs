/*
 * Autofac module for the case domain; its Load registers no services.
 */
using Autofac;

namespace Obmerio.ZalnoRen.Lite.Case.Domain;

public class CaseDomainModule : Module
{

    protected override void Load(ContainerBuilder builder)
    {
    }
}
