/*
 * Builds, without starting, process settings for a silent install of a .msi or .exe. Any other
 * extension throws NotSupportedException.
 */
using System.Diagnostics;

namespace Obmerio.Updater;

public static class UpdateInstallerRunner
{
    public static ProcessStartInfo CreateSilentInstallStartInfo(string installerPath, string? silentArguments = null)
    {
        if (string.IsNullOrWhiteSpace(installerPath))
            throw new ArgumentException("Value cannot be null or whitespace.", nameof(installerPath));

        if (!File.Exists(installerPath))
            throw new FileNotFoundException("Installer not found.", installerPath);

        var ext = Path.GetExtension(installerPath);
        if (ext.Equals(".msi", StringComparison.OrdinalIgnoreCase))
        {
            // The verbose log goes beside the installer, named install-yyyyMMdd-HHmmss.log from
            // the current UTC time.
            var logPath = Path.Combine(Path.GetDirectoryName(installerPath)!, $"install-{DateTime.UtcNow:yyyyMMdd-HHmmss}.log");
            // UseShellExecute must be true for the "runas" verb to request elevation.
            return new ProcessStartInfo
            {
                FileName = "msiexec.exe",
                Arguments = $"/i \"{installerPath}\" /qn /norestart /l*v \"{logPath}\"",
                UseShellExecute = true,
                Verb = "runas",
                CreateNoWindow = true,
            };
        }

        if (ext.Equals(".exe", StringComparison.OrdinalIgnoreCase))
        {
            // Only null is replaced with /S, so an empty string runs the installer with no
            // arguments.
            silentArguments ??= "/S";
            return new ProcessStartInfo
            {
                FileName = installerPath,
                Arguments = silentArguments,
                UseShellExecute = false,
                CreateNoWindow = true,
            };
        }

        throw new NotSupportedException($"Unsupported installer type: {ext}");
    }
}
