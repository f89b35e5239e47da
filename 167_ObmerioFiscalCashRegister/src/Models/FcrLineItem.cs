namespace Obmerio.FiscalCashRegister.Models;

/// <summary>
/// Represents a single sales line item on a receipt.
/// </summary>
/// <param name="Name">Product or service name as shown on the fiscal receipt.</param>
/// <param name="Quantity">Number of units. Must be greater than zero.</param>
/// <param name="UnitPrice">Price per unit including VAT. Must be zero or positive.</param>
/// <param name="VatRate">Applicable VAT rate expressed as a fraction (e.g. 0.20 for 20%).</param>
/// <param name="Barcode">Optional product barcode or external reference code.</param>
public sealed record FcrLineItem(
    string Name,
    decimal Quantity,
    decimal UnitPrice,
    decimal VatRate,
    string? Barcode = null);
