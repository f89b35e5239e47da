/*
 * Carries one failure from a copy run: the stage, the exception, and optionally the table and row
 * offset, with a readable message built from them.
 */
using System.Text;

namespace Obmerio.ZalnoRen.Lite.DatabaseCopier.Application.DatabaseCopier;

public class DatabaseCopyErrorEventArgs(
    DatabaseCopyErrorStage stage,
    Exception exception,
    string? entityName = null,
    int? offset = null) : EventArgs
{
    public DatabaseCopyErrorStage Stage { get; } = stage;

    public Exception Exception { get; } = exception;

    public string? EntityName { get; } = entityName;

    public int? Offset { get; } = offset;

    /// <summary>
    /// Stamped once, in local time, when the arguments are created, not when Message is read.
    /// </summary>
    public DateTime OccurredAt { get; } = DateTime.Now;

    public string Message => BuildMessage();

    private string BuildMessage()
    {
        var sb = new StringBuilder();
        sb.Append($"[{OccurredAt:HH:mm:ss}] ");
        sb.Append($"Aşama: {Stage}");
        if (EntityName != null)
            sb.Append($" | Tablo: {EntityName}");
        if (Offset.HasValue)
            sb.Append($" | Offset: {Offset}");
        sb.AppendLine();
        sb.Append(UnwrapMessage(Exception));
        return sb.ToString();
    }

    private static string UnwrapMessage(Exception ex)
    {
        var sb = new StringBuilder();
        var current = ex;
        var depth = 0;
        // Follows at most five levels of inner exceptions, prefixing nested ones with an arrow; an
        // exception A wrapping B gives "A", then "  --> B" on the next line.
        while (current is not null && depth < 5)
        {
            if (depth > 0)
                sb.Append("  --> ");
            sb.AppendLine(current.Message);
            current = current.InnerException;
            depth++;
        }
        // TrimEnd removes the newline left by the last AppendLine.
        return sb.ToString().TrimEnd();
    }
}
