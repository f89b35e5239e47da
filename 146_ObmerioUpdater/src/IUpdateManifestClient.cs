/*
 * Contract for fetching and deserializing an update manifest from a URI.
 */
namespace Obmerio.Updater;

public interface IUpdateManifestClient
{
    Task<UpdateManifest> GetManifestAsync(Uri manifestUri, CancellationToken cancellationToken);
}
