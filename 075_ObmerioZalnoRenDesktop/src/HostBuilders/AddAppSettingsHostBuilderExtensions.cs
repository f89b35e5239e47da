/*
 * While the host sets up app configuration, copies the "DatabaseSettings" section into
 * HostManager.DatabaseSettings.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Hosting;

using Obmerio.Core.Common;
using Obmerio.Core.Config;

namespace Obmerio.ZalnoRen.Desktop.HostBuilders;

public static class AddAppSettingsHostBuilderExtensions
{
    public static IHostBuilder AddAppSettings(this IHostBuilder host)
    {
        host.ConfigureAppConfiguration((context, config) =>
        {
            // Builds a temporary configuration from the sources added so far, so the JSON and
            // environment sources must be registered earlier; a missing section leaves an empty
            // list.
            var configuration = config.Build();
            List<DatabaseSetting> config1 = new List<DatabaseSetting>();
            configuration.GetSection("DatabaseSettings").Bind(config1);
            HostManager.DatabaseSettings = config1;
        });

        return host;
    }
}
