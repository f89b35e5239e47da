/*
 * Autofac module whose empty Load adds no registrations to the container.
 */
namespace Obmerio.ZalnoRen.Lite.Translation.Application.Contracts;

using Autofac;

public class TranslationApplicationContractsModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
    }
}
