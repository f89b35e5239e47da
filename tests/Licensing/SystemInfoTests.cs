/*
 * Resolves the system info provider from a container built with only its module, then checks the
 * stable JSON. The JSON must match this machine's name and logical processor count, name an
 * operating system, list at least one disk and one network interface, and have no UserName
 * property.
 */
using System.Text.Json;
using Autofac;
using Obmerio.SystemInfo;
using Xunit;

namespace ZalnoRen.Tests.Licensing;

public class SystemInfoTests
{
    [Fact]
    public async Task Stable_system_info_json_describes_this_machine_without_volatile_fields()
    {
        var builder = new ContainerBuilder();
        builder.RegisterModule<ObmerioSystemInfoModule>();
        using var container = builder.Build();

        // As App.OnStartup: the stable JSON that is sent with the licence and the system report.
        var json = await container.Resolve<ISystemInfoProvider>().GetStableSystemInfoAsJsonAsync();

        var root = JsonDocument.Parse(json).RootElement;
        Assert.Equal(Environment.MachineName, root.GetProperty("MachineName").GetString());
        Assert.False(string.IsNullOrEmpty(root.GetProperty("OperatingSystem").GetString()));
        Assert.Equal(Environment.ProcessorCount, root.GetProperty("CpuLogicalProcessorCount").GetInt32());
        Assert.True(root.GetProperty("Disks").GetArrayLength() > 0);
        Assert.True(root.GetProperty("NetworkInterfaces").GetArrayLength() > 0);
        // Absence is checked with TryGetProperty, as GetProperty would throw on a missing key.
        Assert.False(root.TryGetProperty("UserName", out _));
    }
}
