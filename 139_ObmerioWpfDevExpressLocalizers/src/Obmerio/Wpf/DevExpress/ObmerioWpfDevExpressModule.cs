/*
 * Autofac module whose Load override registers nothing with the builder.
 */
using Autofac;

namespace Obmerio.Wpf.DevExpress;

public class ObmerioWpfDevExpressModule : Module
{
	protected override void Load(ContainerBuilder builder)
	{

	}
}
