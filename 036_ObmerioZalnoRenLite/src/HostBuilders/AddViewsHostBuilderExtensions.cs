/*
 * Builds a separate service provider and routes DISource.Resolver through it, returning null for a
 * null type.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Obmerio.Wpf.Helpers;

namespace Obmerio.ZalnoRen.Lite.HostBuilders;

public static class AddViewsHostBuilderExtensions
{
    public static IHostBuilder AddViews(this IHostBuilder host)
    {
        host.ConfigureServices(services =>
        {
            // Only registrations made before this callback runs are included. Singletons created
            // by the container get their own copies here, apart from the host's, while instance
            // registrations such as AppInfo.Instance are the same object in both.
            var sp = services.BuildServiceProvider();
            DISource.Resolver = type =>
            {
                if (type == null)
                    return null;

                // GetRequiredService throws InvalidOperationException for a type that is not
                // registered.
                return sp.GetRequiredService(type);
            };
        });

        return host;
    }
}
