/*
 * Autofac module that first registers the contracts module, then maps IAnalyzesAppService to
 * AnalyzesAppService with a new instance for every resolution.
 */
using Autofac;
using Obmerio.ZalnoRen.Lite.Analyzes.Application.Analyzes;
using Obmerio.ZalnoRen.Lite.Analyzes.Application.Contracts;
using Obmerio.ZalnoRen.Lite.Analyzes.Application.Contracts.Analyzes;

namespace Obmerio.ZalnoRen.Lite.Analyzes.Application;

public class AnalyzesApplicationModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        builder.RegisterModule<AnalyzesApplicationContractsModule>();

        builder.RegisterType<AnalyzesAppService>()
            .As<IAnalyzesAppService>()
            .InstancePerDependency();
    }
}
