namespace Obmerio.Updater;

/// <summary>
/// Applies a patch archive (zip) to a target directory.
/// </summary>
public interface IPatchApplier
{
    /// <summary>
    /// Extracts the patch zip and overwrites matching files in the target directory.
    /// </summary>
    /// <param name="patchFilePath">Path to the downloaded patch .zip file.</param>
    /// <param name="targetDirectory">The application base directory to patch.</param>
    /// <param name="cancellationToken">Cancellation token.</param>
    Task ApplyAsync(string patchFilePath, string targetDirectory, CancellationToken cancellationToken = default);
}
