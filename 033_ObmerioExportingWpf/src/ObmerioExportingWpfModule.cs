/*
 * Registers the export settings editor under the key "ExportSettings" in three places: Autofac,
 * the data template that maps it to its view, and the host's view model lookup. This key is also
 * the name the settings are stored under.
 */
using Autofac;
using Obmerio.Core.Common;
using Obmerio.Core.ViewModels;
using Obmerio.Exporting.Wpf.ViewModels;
using Obmerio.Exporting.Wpf.Views;
using Obmerio.Wpf.Abstractions.Helpers;

namespace Obmerio.Exporting.Wpf;

/// <summary>
/// Modulo Autofac del package <c>Obmerio.Exporting.Wpf</c>: l'editor "ExportSettings" letto dalle impostazioni utente.
/// </summary>
public class ObmerioExportingWpfModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        // InstancePerDependency gives each resolve a new view model, so every opened editor has
        // its own model.
        builder.RegisterType<ExportSettingsViewModel>()
            .AsSelf()
            .Named<ISettingsViewModel>("ExportSettings")
            .InstancePerDependency();

        DataTemplateHelper.RegisterDataTemplatesInCode(
            [
                new Tuple<Type, Type>(typeof(ExportSettingsViewModel), typeof(ExportSettingsView)),
            ]);

        HostManager.RegisterViewModel("ExportSettings", typeof(ExportSettingsViewModel));
    }
}
