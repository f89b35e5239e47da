/*
 * Autofac module whose Load adds no registrations to the container builder.
 */
using Autofac;

namespace Obmerio.ZalnoRen.Lite.Translation.Domain;

public class TranslationDomainModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
 
    }
}
