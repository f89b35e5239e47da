/*
 * Autofac module that registers the chat settings and view model so each resolve creates a new
 * instance, pairs the view model with its view through a data template built in code, and exposes
 * the view model to the host under the key "AiChat".
 */
using Autofac;
using Obmerio.Core.Common;
using Obmerio.Generic.Ai.Wpf.Settings;
using Obmerio.Generic.Ai.Wpf.ViewModels;
using Obmerio.Generic.Ai.Wpf.Views;
using Obmerio.Wpf.Abstractions.Helpers;

namespace Obmerio.Generic.Ai.Wpf;

public class ObmerioGenericAiWpfModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        builder.RegisterType<AiChatUiSettings>().InstancePerDependency();
        builder.RegisterType<AiChatViewModel>().InstancePerDependency();
        DataTemplateHelper.RegisterDataTemplatesInCode(
        [
            new(typeof(AiChatViewModel), typeof(AiChatView))
        ]);
        HostManager.RegisterViewModel("AiChat", typeof(AiChatViewModel));
    }
}
