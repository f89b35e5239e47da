/*
 * Checks the update decision by serving a manifest from a local HTTP server and comparing its
 * version with the Updater assembly's own. CheckAgainst builds a fresh container per call with
 * null loggers, the version provider and the updater module, then asks the resolved service to
 * check the manifest address.
 */
using System.Net;
using Autofac;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using Obmerio.Updater;
using Xunit;
using ZalnoRen.Tests.Shared;

namespace ZalnoRen.Tests.Licensing;

public class UpdateCheckTests
{
    /// <summary>
    /// Read once for the class; both tests derive their manifest version from it.
    /// </summary>
    private static readonly Version Current = new AssemblyAppVersionProvider(typeof(UpdateService).Assembly).GetCurrentVersion();

    private static async Task<UpdateDecision> CheckAgainst(string manifestVersion)
    {
        using var server = new LocalHttpServer((int)HttpStatusCode.OK,
            $$$"""{"version":"{{{manifestVersion}}}","titleEn":"New","bundle":{"downloadUrl":"http://127.0.0.1/setup.exe"}}""");
        var builder = new ContainerBuilder();
        builder.RegisterGeneric(typeof(NullLogger<>)).As(typeof(ILogger<>));
        // The installed version is the Updater assembly's, as the test host has none of its own.
        builder.RegisterInstance<IAppVersionProvider>(new AssemblyAppVersionProvider(typeof(UpdateService).Assembly));
        builder.RegisterModule<ObmerioUpdaterModule>();
        using var container = builder.Build();

        // As UpdaterUtils: the service from the container, the manifest at the address it names.
        return await container.Resolve<IUpdateService>().CheckForUpdatesAsync(new Uri(server.BaseUrl + "UpdateManifest.json"));
    }

    [Fact]
    public async Task Newer_manifest_version_is_an_update()
    {
        var newer = new Version(Current.Major, Current.Minor, Current.Build + 1);
        var decision = await CheckAgainst(newer.ToString());

        Assert.True(decision.HasUpdate);
        Assert.Equal(newer, decision.LatestVersion);
        Assert.Equal(new Uri("http://127.0.0.1/setup.exe"), decision.InstallerUrl);
    }

    [Fact]
    public async Task Equal_manifest_version_is_no_update()
    {
        var decision = await CheckAgainst(Current.ToString());

        Assert.False(decision.HasUpdate);
    }
}
