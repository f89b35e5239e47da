/*
 * Autofac module that registers the application's services, view models and main window. Shared
 * services are single instances for the container's life, while view models are created fresh on
 * each resolve. Load also has two side effects outside the container: it maps view model types to
 * views through DataTemplateHelper, and it registers view model types under string names in
 * HostManager.
 */
using Autofac;
using Microsoft.Extensions.Hosting;
using Obmerio.Clippy.Wpf;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Core.Common;
using Obmerio.ZalnoRen.Lite.Core.Services;
using Obmerio.ZalnoRen.Lite.Wpf.Ai;
using Obmerio.ZalnoRen.Lite.Wpf.Core;
using Obmerio.ZalnoRen.Lite.Wpf.Services;
using Obmerio.ZalnoRen.Lite.Wpf.ViewModels;
using Obmerio.ZalnoRen.Lite.Wpf.Windows;
using Obmerio.ZalnoRen.Lite.Wpf.Views;
using Obmerio.Generic.Ai.Wpf.Navigation;
using Obmerio.Importing.Entities;
using Obmerio.Wpf.Abstractions.Helpers;
using Obmerio.Wpf.Abstractions.Services;
using System;

namespace Obmerio.ZalnoRen.Lite.Wpf;

public class ZalnoRenLiteWpfModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        // Pulls in the components registered by the Clippy module.
        builder.RegisterModule(new ObmerioWpfClippyModule());

        builder.RegisterType<ClippyAssistantService>()
            .As<IClippyAssistantService>()
            .SingleInstance();

        // IMessageService is served by the Clippy-aware implementation as a single shared
        // instance.
        builder.RegisterType<ClippyAwareMessageService>()
            .As<IMessageService>()
            .SingleInstance();

        // Message boxes asked for through DevExpress' IMessageBoxService (invoice, retail sales) are
        // shown by the themed message box service.
        builder.RegisterType<DevExpress.Mvvm.UI.DXMessageBoxService>()
            .As<DevExpress.Mvvm.IMessageBoxService>()
            .SingleInstance();

        builder.RegisterType<CurrentUser>()
            .As<ICurrentUser>()
            .SingleInstance();

        builder.RegisterType<ApplicationSettings>()
            .As<IApplicationSettings>()
            .SingleInstance();

        builder.Register(_ => new DataActionManager())
            .As<IDataActionManager>()
            .SingleInstance();

        builder.Register(_ => new LayoutManager())
            .As<ILayoutManager>()
            .SingleInstance();

        // One shared instance is exposed as IDynamicCacheManager, as ICacheLoadingProgress and as
        // its concrete type, so progress readers see the same object that loads the cache.
        builder.RegisterType<DynamicCacheManager>()
            .As<IDynamicCacheManager>()
            .As<ICacheLoadingProgress>()
            .AsSelf()
            .SingleInstance();

        // The same single instance serves the interface, the concrete type and the named
        // IExecuteAsync entry, so it can also be resolved by the key "UpdateReportsManager".
        builder.Register(_ => new UpdateReportsManager())
            .As<IUpdateReportsManager>()
            .As<UpdateReportsManager>()
            .Named<IExecuteAsync>("UpdateReportsManager")
            .SingleInstance();

        builder.Register(_ => new UpdateImageFilesManager())
            .As<IUpdateImageFilesManager>()
            .As<UpdateImageFilesManager>()
            .Named<IExecuteAsync>("UpdateImageFilesManager")
            .SingleInstance();

        // The instance is built right here when Load runs, not on the first resolve.
        builder.RegisterInstance(new ImportableEntityDefinitionProvider())
            .As<IImportableEntityDefinitionProvider>()
            .SingleInstance();

        builder.RegisterType<AiUiNavigator>()
            .As<IAiUiNavigator>()
            .SingleInstance();

        // Each resolve gives a new AboutViewModel, and each one subscribes to a license event in
        // its constructor, so each needs its own Dispose.
        builder.RegisterType<AboutViewModel>()
            .InstancePerDependency();

        builder.RegisterType<LoginViewModel>()
            .InstancePerDependency();

        builder.RegisterType<MainViewModel>()
            .As<IMainViewModel>()
            .InstancePerDependency();

        builder.RegisterType<AdjustmentViewModel>()
            .InstancePerDependency();

        builder.RegisterType<ToolsViewModel>()
            .InstancePerDependency();

        builder.RegisterType<UserSettingsViewModel>()
            .InstancePerDependency();

        // The window is created on the first resolve and the same instance is reused afterwards.
        builder.Register(_ => new MainWindow())
            .As<IMainWindow>()
            .SingleInstance();

        // Each pair links a view model type to the view that displays it. LoginViewModel has no
        // pair in this list.
        DataTemplateHelper.RegisterDataTemplatesInCode(
        [
            new Tuple<Type, Type>(typeof(AboutViewModel), typeof(AboutView)),
                new Tuple<Type, Type>(typeof(MainViewModel), typeof(MainView)),
                new Tuple<Type, Type>(typeof(AdjustmentViewModel), typeof(AdjustmentView)),
                new Tuple<Type, Type>(typeof(ToolsViewModel), typeof(ToolsView)),
                new Tuple<Type, Type>(typeof(UserSettingsViewModel), typeof(UserSettingsView)),
        ]);

        // These names let a view model be found from a string key. MainViewModel and
        // LoginViewModel are not registered by name here.
        HostManager.RegisterViewModel("About", typeof(AboutViewModel));
        HostManager.RegisterViewModel("Adjustment", typeof(AdjustmentViewModel));
        HostManager.RegisterViewModel("Tools", typeof(ToolsViewModel));
        HostManager.RegisterViewModel("UserSettings", typeof(UserSettingsViewModel));

        // The same instance is registered as an unnamed IManagerLoader, as one named
        // "UnitTypeManager", and as its own type.
        builder.Register(_ => new UnitTypeManager())
            .As<IManagerLoader>()
            .Named<IManagerLoader>("UnitTypeManager")
            .AsSelf()
            .SingleInstance();

        // Registered as IHostedService so that a generic host, if one runs it, starts and stops
        // this worker.
        builder.RegisterType<AppWorkerHostedService>()
            .As<IHostedService>()
            .SingleInstance();
    }
}
