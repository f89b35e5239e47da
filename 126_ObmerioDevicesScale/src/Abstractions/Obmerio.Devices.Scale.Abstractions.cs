/*
 * Contracts the scale services rely on: a device that connects, writes PLUs, reads weight and
 * disconnects, each step returning a result object; a store that remembers which operation ids
 * were completed; and a catalogue of supported brands and models with their setting definitions.
 */
namespace Obmerio.Devices.Scale.Abstractions;
using Obmerio.Devices.Scale.Models;

public interface IScaleDevice
{
    ValueTask<ScaleOperationResult> ConnectAsync(CancellationToken cancellationToken = default);

    ValueTask<ScaleOperationResult> DisconnectAsync(CancellationToken cancellationToken = default);

    ValueTask<ScaleOperationResult> UpsertPluAsync(ScalePluDefinition pluDefinition, CancellationToken cancellationToken = default);

    ValueTask<ScaleWeightReadResult> ReadWeightAsync(CancellationToken cancellationToken = default);
}

public interface IScaleOperationStore
{
    /// <summary>
    /// ScaleIntegrationService checks this before touching the device and calls MarkAsProcessed
    /// only after a full successful upsert round.
    /// </summary>
    bool HasProcessed(Guid operationId);

    void MarkAsProcessed(Guid operationId);
}

public interface IScaleSupportedDeviceManager
{
    IReadOnlyCollection<string> GetSupportedBrands();

    IReadOnlyCollection<ScaleDeviceModelDefinition> GetSupportedModels();

    IReadOnlyCollection<ScaleDeviceModelDefinition> GetSupportedModels(string brand);

    bool TryGetModel(string brand, string model, out ScaleDeviceModelDefinition modelDefinition);

    void Register(ScaleDeviceModelDefinition modelDefinition);
}
