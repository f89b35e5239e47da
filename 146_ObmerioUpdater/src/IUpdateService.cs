/*
 * Contract for comparing the installed version against a remote manifest.
 */
namespace Obmerio.Updater;

public interface IUpdateService
{
    Task<UpdateDecision> CheckForUpdatesAsync(Uri manifestUri, CancellationToken cancellationToken = default);
}
