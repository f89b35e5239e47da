using System.Diagnostics;
using Serilog.Context;

namespace Obmerio.Logging
{
    /// <summary>
    /// Helpers for correlation IDs.
    /// Usage: using var _ = CorrelationContext.Push(); to add CorrelationId to all log messages in the current logical operation.
    /// </summary>
    public static class CorrelationContext
    {
        // Push a sequence of logs correlation id to the log context for the duration of a business operation.
        public static IDisposable Push(string? correlationId = null)
        {
            // An explicit id wins; otherwise the ambient Activity id is used, and if there is none
            // a new 32-char hex Guid.
            var cid = string.IsNullOrWhiteSpace(correlationId) ? (Activity.Current?.Id ?? Guid.NewGuid().ToString("N")) : correlationId;

            // The property only reaches events when the logger enriches from LogContext; disposing
            // the result removes it.
            return LogContext.PushProperty("CorrelationId", cid, false);
        }
    }
}
