/*
 * Diagnostics outcome with an optional message, key-value readings and an external code.
 */
namespace Obmerio.Devices.BarcodeReader.Models;

public sealed record BarcodeReaderDiagnosticsResult(
    bool IsSuccess,
    string? Message,
    IReadOnlyDictionary<string, string>? Values = null,
    string? ExternalCode = null);
