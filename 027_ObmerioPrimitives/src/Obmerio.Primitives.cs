/*
 * Autofac module that makes the container hand out the shared TranslationSource instance as
 * ITranslationSource.
 */
using Autofac;
using Obmerio.Core.Common;
using Obmerio.Primitives.Helpers;

namespace Obmerio.Primitives
{
    public class ObmerioPrimitivesModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            // The container reuses this existing object rather than constructing a new one.
            builder.RegisterInstance(TranslationSource.Instance)
                .As<ITranslationSource>()
                .SingleInstance();
        }
    }
}
