/*
 * Copy service contract: CopyAsync runs one copy with the given options, with events for progress
 * and error reports.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.DatabaseCopier
{
    public interface IDatabaseCopierService
    {
        event EventHandler<DatabaseCopyProgressEventArgs>? ProgressChanged;
        event EventHandler<DatabaseCopyErrorEventArgs>? ErrorOccurred;

        Task CopyAsync(DatabaseCopyOptions options, CancellationToken cancellationToken = default);
    }
}
