using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Lite.Wpf.Core;

/// <summary>
/// Background worker of the desktop host. The start captures this machine's stable system information
/// before the license check and reports it to the application log through ReportSystemInfoAsync after it,
/// so the host start itself has nothing to do.
/// </summary>
public class AppWorkerHostedService : IHostedService
{
    public Task StartAsync(CancellationToken cancellationToken) => Task.CompletedTask;

    public Task StopAsync(CancellationToken cancellationToken) => Task.CompletedTask;

    /// <summary>
    /// Writes the given system information (JSON) to the log; without a host logger nothing is written.
    /// </summary>
    public static Task ReportSystemInfoAsync(CancellationToken cancellationToken, string systemInfo)
    {
        if (cancellationToken.IsCancellationRequested || string.IsNullOrWhiteSpace(systemInfo))
            return Task.CompletedTask;

        HostManager.GetService<ILogger<AppWorkerHostedService>>()?.LogInformation("System info: {SystemInfo}", systemInfo);
        return Task.CompletedTask;
    }
}
