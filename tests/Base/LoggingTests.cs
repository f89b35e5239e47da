using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Obmerio.Logging;
using Xunit;
using ZalnoRen.Tests.Shared;

namespace ZalnoRen.Tests.Base;

public class LoggingTests
{
    private static string ReadLog(string folder)
    {
        var file = Assert.Single(Directory.GetFiles(folder, "ZalnoRenLite-*.log"));
        using var stream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
        return new StreamReader(stream).ReadToEnd();
    }

    [Fact]
    public void AddAppLogging_writes_the_log_file_into_the_folder_its_settings_name_at_the_set_level()
    {
        var root = Path.Combine(Path.GetTempPath(), "zr-base-" + Guid.NewGuid().ToString("N"));
        var folder = Path.Combine(root, "custom-logs");
        var settings = new MemoryUserSettings();
        settings.SetObject("LogSettings", new LogSettings { Directory = folder, Level = "warning", EnableDebugSink = false });
        try
        {
            using (var host = new HostBuilder().AddAppLogging(new TestAppInfo(root), settings).Build())
            {
                var logger = host.Services.GetRequiredService<ILogger<LoggingTests>>();
                logger.LogInformation("below the level {Value}", 1);
                logger.LogWarning("order {Number} failed", 42);
            }
            Serilog.Log.CloseAndFlush();

            var text = ReadLog(folder);
            Assert.Contains("[WRN] order 42 failed", text);
            Assert.DoesNotContain("below the level", text);
            Assert.False(Directory.Exists(Path.Combine(root, "Logs")));
        }
        finally
        {
            Directory.Delete(root, true);
        }
    }
}
