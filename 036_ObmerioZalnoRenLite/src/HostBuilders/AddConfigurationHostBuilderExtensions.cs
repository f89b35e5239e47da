using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Hosting;

namespace Obmerio.ZalnoRen.Lite.HostBuilders
{
    /// <summary>
    /// Provides extension methods for adding custom configuration sources to the host builder.
    /// </summary>
    public static class AddConfigurationHostBuilderExtensions
    {
        /// <summary>
        /// Adds custom configuration sources to the specified host builder, including the appsettings.json file.
        /// </summary>
        /// <param name="host">The host builder to which the configuration sources should be added.</param>
        /// <returns>The host builder with the added configuration sources.</returns>
        public static IHostBuilder AddConfiguration(this IHostBuilder host)
        {
            // Sources added later override earlier ones for the same key. Because environment
            // variables come after the JSON file, they take precedence over its values.
            host.ConfigureAppConfiguration(c => {
                // The file is not marked optional, so a missing appsettings.json makes building
                // the host fail.
                c.AddJsonFile("appsettings.json");
                c.AddEnvironmentVariables();
            });

            // The same builder is returned so that calls can be chained.
            return host;
        }
    }
}
