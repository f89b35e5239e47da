/*
 * Autofac module registering the translation manager.
 */
using Autofac;
using Obmerio.Core.Common;
namespace Obmerio.Translation;
public class ObmerioTranslationModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        // SingleInstance shares one manager container-wide; skipped if ITranslationManager is
        // already registered.
        builder.RegisterType<Common.TranslationManager>().As<ITranslationManager>().SingleInstance().IfNotRegistered(typeof(ITranslationManager));
    }
}
