using System.Collections.Generic;

namespace Obmerio.FiscalCashRegister.Models;

/// <summary>
/// Describes a single setting that a provider can expose for a device model.
/// </summary>
/// <param name="Key">Unique key under which this setting is stored. Providers must use stable keys.</param>
/// <param name="DisplayName">Human-readable label shown in configuration UIs.</param>
/// <param name="DataType">The expected data type of the setting value.</param>
/// <param name="IsRequired">Whether this setting must always have a value.</param>
/// <param name="Description">Optional tooltip or help text.</param>
/// <param name="DefaultValue">Optional default value as a string.</param>
public sealed record FcrDeviceSettingDefinition(
    string Key,
    string DisplayName,
    FcrSettingDataType DataType,
    bool IsRequired,
    string? Description = null,
    string? DefaultValue = null);

/// <summary>
/// Describes a device model that a provider can communicate with, including its available configuration settings.
/// </summary>
/// <param name="Brand">Manufacturer brand (e.g. "Tremol", "Daisy").</param>
/// <param name="Model">Device model name.</param>
/// <param name="Settings">Provider-defined configurable settings.</param>
/// <param name="SupportedConnectionTypes">
/// Transport connection types this device supports.
/// When null or empty the host assumes the device supports all registered connection providers.
/// </param>
/// <param name="PopularityRank">
/// Optional ranking among devices of the same brand.
/// <see cref="int.MaxValue"/> (default) means not ranked and will appear at the end of any sorted list.
/// </param>
public sealed record FcrDeviceModelDefinition(
    string Brand,
    string Model,
    IReadOnlyCollection<FcrDeviceSettingDefinition> Settings,
    IReadOnlyCollection<string>? SupportedConnectionTypes = null,
    int PopularityRank = int.MaxValue);
