/*
 * Extracts a patch zip over an application directory on a thread-pool thread, overwriting existing
 * files entry by entry. Entries that resolve outside the target directory are logged and skipped,
 * and missing parent folders are created before each write.
 */
using System.IO.Compression;
using Microsoft.Extensions.Logging;

namespace Obmerio.Updater;

public sealed class ZipPatchApplier : IPatchApplier
{
    private readonly ILogger<ZipPatchApplier> _logger;

    public ZipPatchApplier(ILogger<ZipPatchApplier> logger)
    {
        _logger = logger ?? throw new ArgumentNullException(nameof(logger));
    }

    public async Task ApplyAsync(string patchFilePath, string targetDirectory, CancellationToken cancellationToken = default)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(patchFilePath);
        ArgumentException.ThrowIfNullOrWhiteSpace(targetDirectory);

        if (!File.Exists(patchFilePath))
            throw new FileNotFoundException("Patch file not found.", patchFilePath);

        if (!Directory.Exists(targetDirectory))
            throw new DirectoryNotFoundException($"Target directory not found: {targetDirectory}");

        _logger.LogInformation(
            "Applying patch from {PatchFile} to {TargetDirectory}", patchFilePath, targetDirectory);

        // Extraction is CPU/IO bound and synchronous — offload to thread pool
        await Task.Run(() =>
        {
            using var archive = ZipFile.OpenRead(patchFilePath);

            // Total counts every entry, including folders and skipped ones, so the final log can
            // show fewer applied than total.
            int total = archive.Entries.Count;
            int extracted = 0;

            foreach (var entry in archive.Entries)
            {
                // Checked before each entry, so a cancelled run leaves the files extracted so far
                // in place; a token already cancelled before the work starts keeps it from
                // running.
                cancellationToken.ThrowIfCancellationRequested();

                // Skip directory-only entries (they have no name)
                if (string.IsNullOrEmpty(entry.Name))
                    continue;

                // GetFullPath resolves segments like .., so an entry named ../x.dll lands above
                // targetDirectory and fails the prefix check below; appending the separator stops
                // a sibling such as App2 from matching App.
                string destinationPath = Path.GetFullPath(Path.Combine(targetDirectory, entry.FullName));

                // Security: prevent path traversal (zip slip)
                if (!destinationPath.StartsWith(
                        Path.GetFullPath(targetDirectory) + Path.DirectorySeparatorChar,
                        StringComparison.OrdinalIgnoreCase))
                {
                    _logger.LogWarning("Skipping suspicious patch entry outside target directory: {Entry}", entry.FullName);
                    continue;
                }

                string? parentDir = Path.GetDirectoryName(destinationPath);
                if (!string.IsNullOrEmpty(parentDir))
                    Directory.CreateDirectory(parentDir);

                entry.ExtractToFile(destinationPath, overwrite: true);
                extracted++;
            }

            _logger.LogInformation("Patch applied successfully. {Applied}/{Total} files updated.", extracted, total);
        }, cancellationToken);
    }
}
