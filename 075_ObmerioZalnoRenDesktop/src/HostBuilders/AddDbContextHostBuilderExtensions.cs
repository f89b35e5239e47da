/*
 * While the Autofac container is being configured, picks the active database name and provider and
 * records both in HostManager. It then checks that a connection string can be found, and throws
 * InvalidOperationException naming the database and provider if none is found.
 */
using Autofac;

using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Hosting;

using Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Desktop.HostBuilders;

public static class AddDbContextHostBuilderExtensions
{
    public static IHostBuilder AddDbContext(this IHostBuilder host)
    {
        host.ConfigureContainer<ContainerBuilder>((context, builder) =>
        {
            var currentDatabaseName = UserSettingsManager.Instance.GetObjectValue<string>("MainSettings", "DatabaseName");
            // A missing DatabaseName user setting falls back to "Default". If there is also no
            // matching database setting, the provider becomes "MsSql" and the string comes from
            // ConnectionStrings:Default.
            currentDatabaseName = string.IsNullOrEmpty(currentDatabaseName) ? "Default" : currentDatabaseName;
            HostManager.CurrentDatabaseName = currentDatabaseName;
            var databaseSetting = HostManager.GetDatabaseSetting(currentDatabaseName);
            var providerName = !string.IsNullOrEmpty(databaseSetting?.providerName) ? databaseSetting?.providerName : "MsSql";
            HostManager.CurrentProviderName = providerName;
            // A connection string in the database setting wins; otherwise the ConnectionStrings
            // entry named after the database is used.
            var connectionString = string.IsNullOrEmpty(databaseSetting?.connectionString) ? context?.Configuration?.GetConnectionString(currentDatabaseName) : databaseSetting?.connectionString;
            if (string.IsNullOrWhiteSpace(connectionString))
                throw new InvalidOperationException(
                    $"Veritabanı bağlantı dizesi bulunamadı. Veritabanı adı: '{currentDatabaseName}', Sağlayıcı: '{providerName}'. " +
                    $"Lütfen appsettings.json içindeki ConnectionStrings veya veritabanı ayarlarını kontrol edin.");
        });

        return host;
    }
}
