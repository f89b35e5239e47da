/*
 * Autofac module that registers the scale services as single instances: the device catalogue, a
 * JSON-file operation store, the integration service and a serial scale device built from host
 * settings. Both constructors end in the same path resolution, so the parameterless one gets the
 * default file location.
 */
using Autofac;
using Obmerio.Devices.Scale.Abstractions;
using Obmerio.Devices.Scale.Services;

namespace Obmerio.Devices.Scale;

public class ObmerioDevicesScaleModule : Module
{
    private readonly string _storeFilePath;

    /// <summary>
    /// ModuleLoader creates modules through a parameterless constructor.
    /// </summary>
    public ObmerioDevicesScaleModule() : this(null)
    {
    }

    public ObmerioDevicesScaleModule(string? storeFilePath = null)
    {
        // The default path points to a data folder under the application base directory; that
        // folder is created only when the store first persists.
        _storeFilePath = storeFilePath ?? Path.Combine(AppContext.BaseDirectory, "data", "scale-operations.json");
    }

    protected override void Load(ContainerBuilder builder)
    {
        builder.RegisterType<ScaleSupportedDeviceManager>().As<IScaleSupportedDeviceManager>().SingleInstance();
        // A factory is needed because the store takes a file path the container cannot supply, so
        // one file-backed set serves the whole container.
        builder.Register<JsonFileScaleOperationStore>(_ => new JsonFileScaleOperationStore(_storeFilePath))
            .As<IScaleOperationStore>()
            .SingleInstance();
        builder.RegisterType<ScaleIntegrationService>().AsSelf().SingleInstance();
        // Port and baud come from ScaleSettings when the host registers them; without them
        // ConnectAsync reports NoPortName.
        builder.Register<IScaleDevice>(c => new GenericSerialScaleDevice(c.ResolveOptional<Settings.ScaleSettings>() ?? new Settings.ScaleSettings()))
            .SingleInstance();
    }
}

/// <summary>
/// Both properties start as empty strings.
/// </summary>
public class ScaleBrandItem
{
    public string Name { get; set; } = string.Empty;

    public string Code { get; set; } = string.Empty;
}
