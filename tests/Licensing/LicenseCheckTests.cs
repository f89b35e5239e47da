/*
 * Exercises the licence start-up path and offline licence validation against licence state held
 * for the whole process. The first test builds an Autofac host with the licensing module, a
 * temporary app root and a recording message-service proxy. It registers that host with
 * HostManager and runs LicenseHelper.LicenseCheck while the server answers 403 Forbidden. The
 * second test saves a generated trial licence, edits its text and loads it offline. Both tests
 * expect that no feature ends up enabled.
 */
using System.Net;
using System.Reflection;
using Autofac;
using Autofac.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Obmerio.Core.Common;
using Obmerio.Licensing;
using Obmerio.Licensing.Helpers;
using Obmerio.Protector;
using Obmerio.Protector.Enums;
using Obmerio.Protector.Models.Utils;
using Xunit;
using ZalnoRen.Tests.Shared;

namespace ZalnoRen.Tests.Licensing;

// HostManager and LicenseManager are process-wide: tests that set them run one at a time.
[Collection("HostManager")]
public class LicenseCheckTests
{
    /// <summary>
    /// Records the name of every IMessageService method called through the proxy and returns null
    /// for each; the list is static, so all proxies share it.
    /// </summary>
    public class RecordingMessages : DispatchProxy
    {
        public static readonly List<string> Calls = [];

        protected override object? Invoke(MethodInfo? targetMethod, object?[]? args)
        {
            Calls.Add(targetMethod!.Name);
            return null;
        }
    }

    [Fact]
    public async Task Start_check_without_licence_file_and_refusing_server_is_not_valid()
    {
        var root = Directory.CreateTempSubdirectory("zr-lic-").FullName;
        using var server = new LocalHttpServer((int)HttpStatusCode.Forbidden);
        using var host = new HostBuilder()
            .UseServiceProviderFactory(new AutofacServiceProviderFactory())
            .ConfigureContainer<ContainerBuilder>(b =>
            {
                b.RegisterModule<ObmerioLicensingModule>();
                b.RegisterInstance<IAppInfo>(new TestAppInfo(root));
                b.RegisterInstance<ITranslationSource>(new KeyTranslations());
                b.RegisterInstance(DispatchProxy.Create<IMessageService, RecordingMessages>());
            })
            .Build();
        HostManager.Initialize(host);
        // Cleared after the host is built and registered, so only calls made by the licence check
        // are counted.
        RecordingMessages.Calls.Clear();

        // As App.OnStartup, with the licence server pointed at the refusing stand-in.
        LicenseManager.Configure(options => options.ServerBaseEndpoint = server.BaseUrl);
        var result = await LicenseHelper.LicenseCheck(typeof(LicenseCheckTests).Assembly,
            "ZalnoRen.Tests.obmerio-zalnoren-lite.lsx", "LICENSE_FILE_PASSWORD");

        Assert.NotEqual(LicenseStatus.Valid, result!.Status);
        // The refused check still leaves license.llx in the root passed to TestAppInfo.
        Assert.True(File.Exists(Path.Combine(root, "license.llx")));
        Assert.Contains(nameof(IMessageService.Error), RecordingMessages.Calls);
        Assert.False(FeatureManager.IsFeatureEnabled(FeatureManager.AllFeatures));
    }

    [Fact]
    public async Task Tampered_licence_file_is_rejected()
    {
        var path = Path.Combine(Directory.CreateTempSubdirectory("zr-lic-").FullName, "license.llx");
        // Default options replace any server endpoint the other test configured, since
        // LicenseManager keeps it for the process.
        LicenseManager.Configure(new LicenseManagerOptions());
        LicenseBuilder.SaveLicense(LicenseGenerator.GenerateSimpleTrialLicense(TimeSpan.FromDays(15)), path);
        // Only the licence type in the saved text changes, yet the offline load must report
        // Invalid.
        File.WriteAllText(path, File.ReadAllText(path).Replace("\"SimpleTrial\"", "\"Standard\""));

        var result = await LicenseManager.LoadLicenseAsync(path, true, ValidationMode.Offline);

        Assert.Equal(LicenseStatus.Invalid, result.Status);
        Assert.False(FeatureManager.IsFeatureEnabled(FeatureManager.AllFeatures));
    }
}
