/*
 * Registers ProductSearchViewModel with Autofac twice, once behind IProductSearchViewModel and
 * once as its own type, each resolve creating a new instance.
 */
using Autofac;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Common;
using Obmerio.ZalnoRen.Lite.Product.Shared.Wpf.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Product.Shared.Wpf;

public class ProductSharedWpfModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        builder.RegisterType<ProductSearchViewModel>()
            .As<IProductSearchViewModel>()
            .InstancePerDependency();

		builder.RegisterType<ProductSearchViewModel>()
			.InstancePerDependency();
	}
}
