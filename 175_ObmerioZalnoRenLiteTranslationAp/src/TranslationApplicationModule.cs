/*
 * Registers the translation application layer with an Autofac container: it first pulls in the
 * contracts module, then binds the translation service interface to a fresh instance per resolve.
 */
using Autofac;
using Obmerio.ZalnoRen.Lite.Translation.Application.Contracts;
using Obmerio.ZalnoRen.Lite.Translation.Application.Contracts.Translations;
using Obmerio.ZalnoRen.Lite.Translation.Application.Translations;

namespace Obmerio.ZalnoRen.Lite.Translation.Application;

public class TranslationApplicationModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        builder.RegisterModule<TranslationApplicationContractsModule>();

        builder.RegisterType<TranslationAppService>().As<ITranslationAppService>().InstancePerDependency();
    }
}
