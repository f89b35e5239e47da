/*
 * Registers two managers with Autofac as singletons, each resolvable as IManagerLoader, as its own
 * concrete type, or as IManagerLoader by name.
 */
using Autofac;
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Common;

namespace Obmerio.ZalnoRen.Lite.Product.Application.Contracts
{
	public class ProductApplicationContractsModule : Autofac.Module
	{
		protected override void Load(ContainerBuilder builder)
		{
            // The services of one registration share one instance. The lambda calls the
            // parameterless constructor directly, so Autofac injects nothing into it.
            builder.Register(_ => new ProductStatuManager()).As<IManagerLoader>().As<ProductStatuManager>()
                .Named<IManagerLoader>("ProductStatuManager")
                .SingleInstance();

            builder.RegisterType<VatRateManager>().As<IManagerLoader>().As<VatRateManager>()
               .Named<IManagerLoader>("VatRateManager")
               .SingleInstance();
        }
	}
}
