/*
 * Catalogue of supported scale brands and models that can be listed in full or by brand, looked up
 * by brand and model, and extended by registering definitions.
 */
using Obmerio.Devices.Scale.Models;

namespace Obmerio.Devices.Scale.Abstractions;

public interface IScaleSupportedDeviceManager
{
    IReadOnlyCollection<string> GetSupportedBrands();

    IReadOnlyCollection<ScaleDeviceModelDefinition> GetSupportedModels();

    IReadOnlyCollection<ScaleDeviceModelDefinition> GetSupportedModels(string brand);

    bool TryGetModel(string brand, string model, out ScaleDeviceModelDefinition? modelDefinition);

    void Register(ScaleDeviceModelDefinition modelDefinition);
}
