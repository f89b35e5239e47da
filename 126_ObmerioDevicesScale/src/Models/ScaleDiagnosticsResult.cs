/*
 * Diagnostics outcome: a success flag, a message, optional key-value readings and an optional
 * external code.
 */
using System.Collections.Generic;

namespace Obmerio.Devices.Scale.Models;

public sealed record ScaleDiagnosticsResult(
    bool IsSuccess,
    string Message,
    IReadOnlyDictionary<string, string>? Values = null,
    string? ExternalCode = null);
