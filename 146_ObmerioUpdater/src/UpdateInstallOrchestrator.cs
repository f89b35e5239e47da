/*
 * Fetches an installer over HTTP into a file whose path comes from UpdateDownloadCache, reporting
 * progress as it goes, then starts that file through UpdateInstallerRunner's silent-install
 * settings and waits for it. DownloadInstallerAsync returns the path that RunSilentInstallerAsync
 * then takes as its input.
 */
using System.Diagnostics;
using Microsoft.Extensions.Logging;

namespace Obmerio.Updater;

/// <summary>
/// Downloads an installer into the local updates folder and runs it silently.
/// </summary>
public sealed class UpdateInstallOrchestrator
{
    private readonly HttpClient _httpClient;
    private readonly ILogger<UpdateInstallOrchestrator> _logger;

    public UpdateInstallOrchestrator(HttpClient httpClient, ILogger<UpdateInstallOrchestrator> logger)
    {
        // Both dependencies are required, and a null one fails at construction rather than at
        // first use.
        _httpClient = httpClient ?? throw new ArgumentNullException(nameof(httpClient));
        _logger = logger ?? throw new ArgumentNullException(nameof(logger));
    }

    /// <summary>
    /// Returns the path of the downloaded installer; progress reports the bytes received and the
    /// total size when the server gives it.
    /// </summary>
    public async Task<string> DownloadInstallerAsync(
        Uri installerUrl,
        IProgress<(long BytesReceived, long? TotalBytes)>? progress = null,
        CancellationToken cancellationToken = default)
    {
        ArgumentNullException.ThrowIfNull(installerUrl);

        var path = UpdateDownloadCache.GetFilePath(installerUrl);
        // Creates the cache folder if needed, so File.Create below does not fail on a missing
        // directory.
        Directory.CreateDirectory(Path.GetDirectoryName(path)!);
        _logger.LogInformation("Downloading installer from {InstallerUrl} to {Path}", installerUrl, path);

        // ResponseHeadersRead returns once the headers arrive, so the body is streamed to disk
        // instead of being buffered in memory.
        using var response = await _httpClient.GetAsync(installerUrl, HttpCompletionOption.ResponseHeadersRead, cancellationToken);
        // A status other than success throws here, before any file is created or overwritten.
        response.EnsureSuccessStatusCode();
        // Null when the server sends no Content-Length, and progress then reports a null total.
        var total = response.Content.Headers.ContentLength;

        await using var source = await response.Content.ReadAsStreamAsync(cancellationToken);
        // File.Create overwrites any earlier file at the path. The block closes the file before
        // the path is returned, so the installer can be started afterwards.
        await using (var target = File.Create(path))
        {
            var buffer = new byte[81920];
            long received = 0;
            int read;
            while ((read = await source.ReadAsync(buffer, cancellationToken)) > 0)
            {
                await target.WriteAsync(buffer.AsMemory(0, read), cancellationToken);
                received += read;
                // Reports the running total after each chunk. For example, reads of 81920, 81920
                // and 1000 bytes report 81920, 163840 and 164840.
                progress?.Report((received, total));
            }
        }

        return path;
    }

    /// <summary>
    /// Runs the installer without UI and returns its exit code.
    /// </summary>
    public async Task<int> RunSilentInstallerAsync(string installerPath, CancellationToken cancellationToken = default)
    {
        var startInfo = UpdateInstallerRunner.CreateSilentInstallStartInfo(installerPath);
        _logger.LogInformation("Running installer {FileName} {Arguments}", startInfo.FileName, startInfo.Arguments);

        // Process.Start can return null, which is turned into an exception naming the installer
        // path.
        using var process = Process.Start(startInfo)
            ?? throw new InvalidOperationException($"Installer could not be started: {installerPath}");
        // Cancelling throws OperationCanceledException from the wait only, and the installer
        // process keeps running.
        await process.WaitForExitAsync(cancellationToken);

        _logger.LogInformation("Installer exited with code {ExitCode}", process.ExitCode);
        return process.ExitCode;
    }
}
