/*
 * Immutable records for a PLU to send to a scale and for one configurable setting of a scale
 * model.
 */
namespace Obmerio.Devices.Scale.Models;

/// <summary>
/// Unless given, TareWeight is 0, WeightUnit, ShelfLifeDays and DepartmentId are 1, and the
/// optional strings are null.
/// </summary>
public sealed record ScalePluDefinition(
    string PluNo,
    string ItemCode,
    string Name,
    decimal UnitPrice,
    string? Barcode = null,
    string? UnitType = null,
    decimal TareWeight = 0m,
    int WeightUnit = 1,
    int ShelfLifeDays = 1,
    string? DepartmentCode = null,
    int DepartmentId = 1);

public sealed record ScaleDeviceSettingDefinition(
    string Key,
    string DisplayName,
    ScaleSettingDataType DataType,
    bool IsRequired,
    string? Description = null,
    string? DefaultValue = null);

