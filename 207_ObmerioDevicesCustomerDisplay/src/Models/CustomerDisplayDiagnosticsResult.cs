/*
 * Carries a diagnostics outcome: success flag, message, device status, optional key-value details
 * and an optional external code.
 */
namespace Obmerio.Devices.CustomerDisplay.Models;

public sealed record CustomerDisplayDiagnosticsResult(
    bool IsSuccess,
    string Message,
    CustomerDisplayStatus Status,
    IReadOnlyDictionary<string, string>? Values = null,
    string? ExternalCode = null);
