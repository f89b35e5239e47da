/*
 * Registers the fiscal cash register services with an Autofac container. The transaction store is
 * built from the options passed in, or from default options, and the device manager and
 * integration service are registered as well, each as a single shared instance. A fallback device
 * is added only when no other IFcrDevice is registered.
 */
using Autofac;
using Obmerio.FiscalCashRegister.Abstractions;
using Obmerio.FiscalCashRegister.Services;

namespace Obmerio.FiscalCashRegister;

public class ObmerioFiscalCashRegisterModule(JsonFileFcrTransactionStoreOptions? storeOptions = null) : Module
{
    private readonly JsonFileFcrTransactionStoreOptions? _storeOptions = storeOptions;

    /// <summary>
    /// ModuleLoader creates modules through a parameterless constructor.
    /// </summary>
    public ObmerioFiscalCashRegisterModule() : this(null)
    {
    }

    protected override void Load(ContainerBuilder builder)
    {
        var opts = _storeOptions ?? new JsonFileFcrTransactionStoreOptions();

        // JSON file kalıcı transaction store - tek instance, tüm scope'larda aynı
        builder.Register(_ => new JsonFileFcrTransactionStore(Microsoft.Extensions.Options.Options.Create(opts), null))
            .As<IFcrTransactionStore>()
            .SingleInstance();

        builder.RegisterType<FcrSupportedDeviceManager>()
               .As<IFcrSupportedDeviceManager>()
               .SingleInstance();

        builder.RegisterType<FcrIntegrationService>()
               .AsSelf()
               .SingleInstance();

        // The fallback device is registered only if no other IFcrDevice registration exists, so a
        // concrete device registered elsewhere takes precedence over it.
        builder.RegisterType<UnavailableFcrDevice>()
               .As<IFcrDevice>()
               .SingleInstance()
               .IfNotRegistered(typeof(IFcrDevice));
    }
}
