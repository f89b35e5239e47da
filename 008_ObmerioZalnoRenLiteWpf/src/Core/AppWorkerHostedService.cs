using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Obmerio.Core.Common;
using Obmerio.SystemInfo;

namespace Obmerio.ZalnoRen.Lite.Wpf.Core;

/// <summary>
/// Background worker of the desktop host: when the host starts it reports this machine's stable
/// system information (read through ISystemInfoProvider) to the application log.
/// </summary>
public class AppWorkerHostedService(ISystemInfoProvider systemInfoProvider) : IHostedService
{
    public async Task StartAsync(CancellationToken cancellationToken)
    {
        await ReportSystemInfoAsync(cancellationToken, await systemInfoProvider.GetStableSystemInfoAsJsonAsync());
    }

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
