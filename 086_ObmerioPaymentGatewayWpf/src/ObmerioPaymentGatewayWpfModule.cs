/*
 * Autofac module that registers the settings editor view model. It maps the view model to its WPF
 * control through an in-code data template and registers it with HostManager under "PspSettings".
 */
using Autofac;
using Obmerio.Core.Common;
using Obmerio.PaymentGateway.Wpf.Controls;
using Obmerio.PaymentGateway.Wpf.ViewModels;
using Obmerio.Wpf.Abstractions.Helpers;

namespace Obmerio.PaymentGateway.Wpf;

public class ObmerioPaymentGatewayWpfModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        // IfNotRegistered leaves any earlier registration in place, and each resolve builds a new
        // instance.
        builder.RegisterType<PspSettingsEditorViewModel>().InstancePerDependency().IfNotRegistered(typeof(PspSettingsEditorViewModel));

        DataTemplateHelper.RegisterDataTemplatesInCode([
            new Tuple<Type, Type>(typeof(PspSettingsEditorViewModel),typeof(PspSettingsEditorControl)),
        ]);
        

        HostManager.RegisterViewModel("PspSettings",typeof(PspSettingsEditorViewModel));
    }
}
