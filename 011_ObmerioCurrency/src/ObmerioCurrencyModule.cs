/*
 * Registers a single shared CurrencyTypeManager with Autofac, as itself and as IManagerLoader,
 * also under the name "CurrencyTypeManager", unless one is already registered.
 */
using Autofac;
using Obmerio.Currency.Common;
using Obmerio.Core.Common;

namespace Obmerio.Currency
{
    public class ObmerioCurrencyModule : Autofac.Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            builder.Register(_ => new CurrencyTypeManager()).AsSelf().As<IManagerLoader>().Named<IManagerLoader>("CurrencyTypeManager").SingleInstance().IfNotRegistered(typeof(CurrencyTypeManager));
        }

    }
}
