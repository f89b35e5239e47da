/*
 * Defines the copy service: callers subscribe to progress and error events, start a copy with
 * options and get a result, and can list entity definitions.
 */
namespace Obmerio.ZalnoRen.Lite.DatabaseCopier.Application.DatabaseCopier;

public interface IDatabaseCopyAppService
{
    event EventHandler<DatabaseCopyProgressEventArgs> ProgressChanged;

    event EventHandler<DatabaseCopyErrorEventArgs> ErrorOccurred;

    Task<DatabaseCopyResult> CopyAsync(DatabaseCopyOptions options, CancellationToken cancellationToken = default);

    IReadOnlyList<DatabaseCopyEntityDefinitionDto> GetEntityDefinitions();
}
