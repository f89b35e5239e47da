/*
 * Autofac module for the adjustment application layer: it loads the contracts module, then binds
 * the two app services to their interfaces.
 */
using Autofac;
using Obmerio.ZalnoRen.Lite.Adjustment.Application.AdjustmentProperties;
using Obmerio.ZalnoRen.Lite.Adjustment.Application.Adjustments;
using Obmerio.ZalnoRen.Lite.Adjustment.Application.Contracts;
using Obmerio.ZalnoRen.Lite.Adjustment.Application.Contracts.AdjustmentProperties;
using Obmerio.ZalnoRen.Lite.Adjustment.Application.Contracts.Adjustments;

namespace Obmerio.ZalnoRen.Lite.Adjustment.Application;

public class AdjustmentApplicationModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        builder.RegisterModule<AdjustmentApplicationContractsModule>();
        // InstancePerDependency gives every resolve its own service instance; each holds only its
        // injected repository.
        builder.RegisterType<AdjustmentAppService>().As<IAdjustmentAppService>().InstancePerDependency();
        builder.RegisterType<AdjustmentPropertyAppService>().As<IAdjustmentPropertyAppService>().InstancePerDependency();
    }
}
