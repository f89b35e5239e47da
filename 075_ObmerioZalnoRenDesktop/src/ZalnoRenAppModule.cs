/*
 * Autofac module that wires up the desktop app. It registers the AppInfo, user-settings and
 * translation singletons and pulls in plug-in modules from the "modules" folder under the base
 * directory. It also registers the help service and the view-model factory.
 */
using System.IO;

using Autofac;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;

using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Desktop.Services;
using Obmerio.ZalnoRen.Desktop.ViewModels.Factories;
using Obmerio.Primitives.Helpers;
using Obmerio.Wpf.Helpers;

namespace Obmerio.ZalnoRen.Desktop;

public class ZalnoRenAppModule : Module
{
    private readonly ILoggerFactory _loggerFactory;

    public ZalnoRenAppModule(ILoggerFactory loggerFactory)
    {
        _loggerFactory = loggerFactory;
    }

    protected override void Load(ContainerBuilder builder)
    {
        var appInfo = Core.AppInfo.Instance;
        builder.RegisterInstance(appInfo)
             .As<IAppInfo>()
             .SingleInstance();

        var userSettings = UserSettingsManager.Instance;
        builder.RegisterInstance(userSettings)
             .As<IUserSettingsManager>()
             .SingleInstance();

        var moduleLogger = _loggerFactory.CreateLogger<ModuleLoader>();
        var basePath = AppContext.BaseDirectory;
        var moduleLoader = new ModuleLoader(Path.Combine(basePath, "modules"), moduleLogger);
        // Runs discovery now, during this module's Load, so the plug-in modules are added to the
        // same builder.
        moduleLoader.Load(builder);

        builder
            .RegisterType<FallbackHelpRequestService>()
            .As<IHelpRequestService>()
            .SingleInstance();

        builder
            .RegisterInstance(TranslationSource.Instance)
            .As<ITranslationSource>()
            .SingleInstance();

        // InstancePerDependency gives a new factory on each resolve.
        builder
            .RegisterType<ViewModelFactory>()
             .As<Obmerio.Wpf.ViewModels.Factories.IViewModelFactory>()
             .InstancePerDependency();

        builder.RegisterBuildCallback(scope =>
        {
            // Once the container is built, DISource resolves any requested type from it: a null
            // type gives null, and an unregistered type makes Resolve throw.
            DISource.Resolver = type => type is null ? null : scope.Resolve(type);
        });
    }
}
