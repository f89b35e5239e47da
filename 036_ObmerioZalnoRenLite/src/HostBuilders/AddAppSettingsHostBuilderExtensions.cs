using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Obmerio.Core.Common;
using Obmerio.Core.Config;

namespace Obmerio.ZalnoRen.Lite.HostBuilders
{
    /// <summary>
    /// Provides extension methods for adding application settings to IHostBuilder.
    /// </summary>
    public static class AddAppSettingsHostBuilderExtensions
    {
        /// <summary>
        /// Adds application settings to the specified IHostBuilder.
        /// </summary>
        /// <param name="host">The IHostBuilder to which the application settings will be added.</param>
        /// <returns>The IHostBuilder with the added application settings.</returns>
        public static IHostBuilder AddAppSettings(this IHostBuilder host)
        {
            // The lambda is async but awaits nothing, so it runs to completion synchronously when
            // services are configured. HostManager.DatabaseSettings is therefore set before the
            // host finishes building.
            host.ConfigureServices(async (context, services) => {
                // Starting from an empty list means that a missing "DatabaseSettings" section
                // leaves an empty list rather than null.
                var databaseSettings = new List<DatabaseSetting>();
                // Bind fills the list from the merged configuration, so environment variables
                // added after appsettings.json can override individual entries.
                context.Configuration.GetSection("DatabaseSettings").Bind(databaseSettings);

                // Update the HostManager DatabaseSettings property with the value read from the appsettings file.
                HostManager.DatabaseSettings = databaseSettings;
            });

            // The same builder is returned so that calls can be chained.
            return host;
        }
    }
}
