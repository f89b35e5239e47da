/*
 * Autofac module for the adjustment domain; its Load registers no services.
 */
namespace Obmerio.ZalnoRen.Lite.Adjustment.Domain;
using Autofac;

public class AdjustmentDomainModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
    }
}
