using System.Collections.Generic;

namespace Obmerio.Devices.CashDrawer.Models
{
    /// <summary>
    /// Represents the result of a hardware diagnostics operation.
    /// </summary>
    /// <param name="IsSuccess">Indicates whether the operation was successful.</param>
    /// <param name="Message">Message describing the result or error.</param>
    /// <param name="Status">The current physical status of the drawer.</param>
    /// <param name="Values">Optional. Key-value pairs containing raw device diagnostic data.</param>
    /// <param name="ExternalCode">Optional vendor error code.</param>
    public sealed record CashDrawerDiagnosticsResult(
        bool IsSuccess,
        string Message,
        CashDrawerStatus Status,
        IReadOnlyDictionary<string, string>? Values = null,
        string? ExternalCode = null);
}
