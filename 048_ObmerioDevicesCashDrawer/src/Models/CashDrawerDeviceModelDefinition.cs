/*
 * Describes a device model with its settings; connection types are optional and the popularity
 * rank defaults to int.MaxValue.
 */
namespace Obmerio.Devices.CashDrawer.Models;

public sealed record CashDrawerDeviceModelDefinition(
    string Brand,
    string Model,
    IReadOnlyCollection<CashDrawerSettingDefinition> Settings,
    IReadOnlyCollection<string>? SupportedConnectionTypes = null,
    int PopularityRank = int.MaxValue);
