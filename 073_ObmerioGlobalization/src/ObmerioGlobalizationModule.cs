/*
 * Registers CultureManager as the container's one shared ICultureManager, unless an earlier
 * registration already supplies that service.
 */
using Autofac;
using Obmerio.Core.Common;
using Obmerio.Globalization.Common;

namespace Obmerio.Globalization;

public class ObmerioGlobalizationModule : Autofac.Module
{
    protected override void Load(ContainerBuilder builder)
    {
        builder.RegisterType(typeof(CultureManager))
             .As<ICultureManager>()
             .SingleInstance().IfNotRegistered(typeof(ICultureManager));
    }
}
