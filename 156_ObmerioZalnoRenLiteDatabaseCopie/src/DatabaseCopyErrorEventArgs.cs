/*
 * Carries one copy failure to error handlers: the stage, the exception, and optionally the table
 * name and row offset, stamped with local time when built. Message rebuilds a readable report on
 * every read, joining a one-line header with the exception chain.
 */
using System;
using System.Text;

namespace Obmerio.ZalnoRen.Lite.DatabaseCopier
{
    public class DatabaseCopyErrorEventArgs : EventArgs
    {
        public DatabaseCopyErrorEventArgs(
            DatabaseCopyErrorStage stage,
            Exception exception,
            string? entityName = null,
            int? offset = null)
        {
            Stage = stage;
            Exception = exception;
            EntityName = entityName;
            Offset = offset;
            // Local time of construction, not of the throw; the header prints only hours, minutes
            // and seconds.
            OccurredAt = DateTime.Now;
        }

        public DatabaseCopyErrorStage Stage { get; }
        public Exception Exception { get; }
        public string? EntityName { get; }
        public int? Offset { get; }
        public DateTime OccurredAt { get; }

        // InnerException zincirine kadar tüm mesajları toplayan kısayol
        public string Message => BuildMessage();

        private string BuildMessage()
        {
            var sb = new System.Text.StringBuilder();
            sb.Append($"[{OccurredAt:HH:mm:ss}] ");
            sb.Append($"Aşama: {Stage}");
            if (EntityName != null) sb.Append($" | Tablo: {EntityName}");
            if (Offset.HasValue) sb.Append($" | Offset: {Offset}");
            sb.AppendLine();
            sb.Append(UnwrapMessage(Exception));
            return sb.ToString();
        }

        private static string UnwrapMessage(Exception? ex)
        {
            var sb = new System.Text.StringBuilder();
            int depth = 0;
            // Caps the chain at five messages, so with seven nested exceptions only the outer five
            // appear, each after the first prefixed by an arrow.
            while (ex != null && depth < 5)
            {
                if (depth > 0) sb.Append("  --> ");
                sb.AppendLine(ex.Message);
                ex = ex.InnerException;
                depth++;
            }
            return sb.ToString().TrimEnd();
        }
    }
}
