/*
 * Autofac module whose Load override leaves the container builder unchanged.
 */
using Autofac;

namespace Obmerio.Wpf.Primitives.DevExpress;

public class ObmerioWpfPrimitivesDevExpressModule : Module
{
    protected override void Load(ContainerBuilder builder) { }
}
