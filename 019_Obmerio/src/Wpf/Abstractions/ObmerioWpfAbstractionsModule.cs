/*
 * An Autofac module whose Load registers nothing, so loading it leaves the container unchanged.
 */
using Autofac;

namespace Obmerio.Wpf.Abstractions
{
    public class ObmerioWpfAbstractionsModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
        }
    }
}
