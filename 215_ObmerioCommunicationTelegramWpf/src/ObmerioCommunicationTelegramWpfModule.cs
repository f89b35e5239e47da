/*
 * Hooks the Telegram WPF module into the host. It registers the three view models with Autofac,
 * builds data templates in code that pair each view model with its view, and registers each view
 * model type with the host manager under a string name.
 */
using Autofac;
using Obmerio.Communication.Telegram.Wpf.ViewModels;
using Obmerio.Communication.Telegram.Wpf.Views;
using Obmerio.Core.Common;
using Obmerio.Wpf.Abstractions.Helpers;
using RuntimeHostManager = Obmerio.Core.Common.HostManager;
using IOptionsViewModel = global::Obmerio.Core.ViewModels.IOptionsViewModel;

namespace Obmerio.Communication.Telegram.Wpf;
public class ObmerioCommunicationTelegramWpfModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        // The options view model is registered both as IOptionsViewModel and under the key
        // TelegramApiOptions. InstancePerDependency gives every resolve a new instance, so dialogs
        // share no instance state.
        builder.RegisterType<TelegramApiOptionsViewModel>()
            .As<IOptionsViewModel>()
            .Named<IOptionsViewModel>("TelegramApiOptions")
            .InstancePerDependency();

        builder.RegisterType<TelegramBotApiSenderViewModel>()
            .InstancePerDependency();

        builder.RegisterType<TelegramClientApiSenderViewModel>()
            .InstancePerDependency();

        // Register DataTemplates: ViewModel -> View
        List<Tuple<Type, Type>> viewTypes =
        [
            new(typeof(TelegramApiOptionsViewModel), typeof(TelegramApiOptionsView)),
            new(typeof(TelegramBotApiSenderViewModel), typeof(TelegramBotApiSenderView)),
            new(typeof(TelegramClientApiSenderViewModel), typeof(TelegramClientApiSenderView)),
        ];

        DataTemplateHelper.RegisterDataTemplatesInCode(viewTypes);

        // These names are plain strings. The options name matches the Autofac key above, so rename
        // both together.
        RuntimeHostManager.RegisterViewModel("TelegramApiOptions", typeof(TelegramApiOptionsViewModel));
        RuntimeHostManager.RegisterViewModel("TelegramBotApiSender", typeof(TelegramBotApiSenderViewModel));
        RuntimeHostManager.RegisterViewModel("TelegramClientApiSender", typeof(TelegramClientApiSenderViewModel));
    }
}
