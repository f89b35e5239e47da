/*
 * Describes one configurable setting: its key, display name, data type, whether it is required,
 * and an optional description and default.
 */
namespace Obmerio.Devices.CashDrawer.Models;

public sealed record CashDrawerSettingDefinition(
    string Key,
    string DisplayName,
    CashDrawerSettingDataType DataType,
    bool IsRequired,
    string? Description = null,
    string? DefaultValue = null);
