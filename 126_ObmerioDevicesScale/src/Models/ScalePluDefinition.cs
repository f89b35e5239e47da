namespace Obmerio.Devices.Scale.Models;

/// <summary>
/// PLU data to store in a weighing scale.
/// </summary>
public sealed record ScalePluDefinition(
    string PluCode,
    string Name,
    decimal UnitPrice,
    decimal TareWeight,
    decimal VatRate,
    string Unit,
    string? BarcodePrefix = null);
