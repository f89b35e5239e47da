/*
 * Adds an empty ConfigureServices callback, so AddStores registers nothing and only returns the
 * host for chaining.
 */
using Microsoft.Extensions.Hosting;

namespace Obmerio.ZalnoRen.Lite.HostBuilders;

public static class AddStoresHostBuilderExtensions
{
    public static IHostBuilder AddStores(this IHostBuilder host)
    {
        host.ConfigureServices(services =>
        {
        });

        return host;
    }
}
