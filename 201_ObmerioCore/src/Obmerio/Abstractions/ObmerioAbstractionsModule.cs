/*
 * Autofac module whose Load registers nothing, so adding it leaves the container unchanged.
 */
using Autofac;
using Obmerio.Core.Common;
using Microsoft.Extensions.Logging;

namespace Obmerio.Abstractions
{
    public class ObmerioAbstractionsModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
        }
    }
}
