/*
 * An Autofac module whose Load override adds no registrations to the container builder.
 */
using Autofac;

namespace Obmerio.ZalnoRen.Lite.Adjustment.Application.Contracts;
public class AdjustmentApplicationContractsModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
    }
}
