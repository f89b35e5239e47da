namespace Obmerio.Devices.Scale.Models;

/// <summary>
/// PLU entry sent to a scale. TareWeight defaults to zero; WeightUnit, ShelfLifeDays and
/// DepartmentId default to 1.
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

/// <summary>
/// Outcome of a device call; ExternalCode is only set through Failure.
/// </summary>
public sealed record ScaleOperationResult(bool IsSuccess, string? Code, string? Message, string? ExternalCode = null)
{
    public static ScaleOperationResult Success(string? code = null, string? message = null) =>
        new(true, code, message);

    public static ScaleOperationResult Failure(string? code, string? message, string? externalCode = null) =>
        new(false, code, message, externalCode);
}

/// <summary>
/// A lower PopularityRank sorts first in the model lists; int.MaxValue puts unranked models last.
/// </summary>
public sealed record ScaleDeviceModelDefinition(
    string Brand,
    string Model,
    IReadOnlyCollection<ScaleDeviceSettingDefinition> Settings,
    IReadOnlyCollection<string>? SupportedConnectionTypes = null,
    int PopularityRank = int.MaxValue);

public sealed record ScaleDeviceSettingDefinition(
    string Key,
    string DisplayName,
    ScaleSettingDataType DataType,
    bool IsRequired,
    string? Description = null,
    string? DefaultValue = null);

public enum ScaleSettingDataType
{
    String,
    Integer,
    Decimal,
    Boolean,
    SerialPorts,
    ConnectionTypes,
    BaudRates
}

public sealed record ScaleOperationContext(Guid OperationId, Guid CheckId);

/// <summary>
/// A failed read always reports weight 0 and unit "KG", so callers must check IsSuccess before
/// using Weight.
/// </summary>
public sealed record ScaleWeightReadResult(
    bool IsSuccess,
    string? Code,
    string? Message,
    decimal Weight = 0m,
    string WeightUnit = "KG",
    string? ExternalCode = null)
{
    public static ScaleWeightReadResult Success(decimal weight, string weightUnit, string? code = null, string? message = null) =>
        new(true, code, message, weight, weightUnit);

    public static ScaleWeightReadResult Failure(string? code, string? message, string? externalCode = null) =>
        new(false, code, message, 0m, "KG", externalCode);
}
