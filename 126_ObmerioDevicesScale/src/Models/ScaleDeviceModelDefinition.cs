namespace Obmerio.Devices.Scale.Models;

/// <summary>
/// Describes a scale brand/model and settings supported by that model.
/// </summary>
public sealed record ScaleDeviceModelDefinition(
    string Brand,
    string Model,
    IReadOnlyCollection<ScaleDeviceSettingDefinition> Settings,
    IReadOnlyCollection<string>? SupportedConnectionTypes = null,
    int PopularityRank = int.MaxValue);
