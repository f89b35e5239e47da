/*
 * Lists supported device brands and models, with lookups by brand alone or by a brand and model
 * pair.
 */
using Obmerio.FiscalCashRegister.Models;

namespace Obmerio.FiscalCashRegister.Abstractions;

public interface IFcrSupportedDeviceManager
{
    IReadOnlyCollection<string> GetSupportedBrands();

    IReadOnlyCollection<FcrDeviceModelDefinition> GetSupportedModels();

    IReadOnlyCollection<FcrDeviceModelDefinition> GetSupportedModels(string brand);

    bool TryGetModel(string brand, string model, out FcrDeviceModelDefinition? modelDefinition);
}
