/*
 * Registers the fraud protection options view model with the container as a per-resolve options
 * page, binds it to its WPF view, and records it under the name "FraudProtectionOptions" with the
 * host.
 */
using Autofac;
using Obmerio.Core.Common;
using Obmerio.Core.ViewModels;
using Obmerio.FraudProtection.Wpf.ViewModels;

namespace Obmerio.FraudProtection.Wpf;

public class ObmerioFraudProtectionWpfModule : Module
{
	protected override void Load(ContainerBuilder builder)
	{
		// Registered both as a plain IOptionsViewModel and under the name
		// "FraudProtectionOptions", so it can be resolved either way; each resolve creates a new
		// instance.
		builder.RegisterType<FraudProtectionOptionsViewModel>().As<IOptionsViewModel>().Named<IOptionsViewModel>("FraudProtectionOptions").InstancePerDependency();

		Obmerio.Wpf.Abstractions.Helpers.DataTemplateHelper.RegisterDataTemplatesInCode([
			new(typeof(FraudProtectionOptionsViewModel), typeof(Views.FraudProtectionOptionsView)),
		]);

		HostManager.RegisterViewModel("FraudProtectionOptions", typeof(FraudProtectionOptionsViewModel));
	}
}
