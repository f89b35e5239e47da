/*
 * Describes the host machine and returns it as a full item or a stable subset, either directly, on
 * a worker thread, or as JSON. Every public path runs Collect, which fills each field through
 * small readers: WMI on Windows, files under /proc and /sys on Linux, and the registry for Windows
 * version data. Each reader catches its own failures and returns an empty string or a fallback, so
 * one unreadable source never stops the rest. The product name and version are filled in after
 * collection, either from the entry assembly or from a supplied app description.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Management;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.Win32;
using Obmerio.Core.Common;

namespace Obmerio.SystemInfo;

/// <summary>
/// Reads the machine description from what the platform exposes: the runtime, drives and network
/// adapters everywhere, WMI and the registry on Windows, /proc and /sys/class/dmi on Linux. A
/// value that cannot be read stays empty or null.
/// </summary>
public sealed class SystemInfoProvider : ISystemInfoProvider
{
    /// <summary>
    /// Matched as case-insensitive substrings. When several markers match, the one earliest in this
    /// list decides the reported provider.
    /// </summary>
    private static readonly string[] VirtualMachineMarkers =
        ["VMware", "VirtualBox", "QEMU", "KVM", "Xen", "Hyper-V", "Virtual Machine", "Parallels", "Bochs"];

    /// <summary>
    /// Runs a full collection, then copies only the stable fields. UserName and GpuDriverVersion
    /// are not carried over, and disks and adapters keep only the fields listed here.
    /// </summary>
    public StableSystemInfoItem GetStableSystemInfo()
    {
        var info = GetSystemInfo();
        return new StableSystemInfoItem
        {
            ProductName = info.ProductName, ProductId = info.ProductId, Version = info.Version,
            Location = info.Location, MachineName = info.MachineName, OperatingSystem = info.OperatingSystem,
            WindowsDeviceId = info.WindowsDeviceId, WindowsProductId = info.WindowsProductId, Platform = info.Platform,
            WindowsInstallDate = info.WindowsInstallDate, MemoryTotalBytes = info.MemoryTotalBytes,
            MemoryModuleCount = info.MemoryModuleCount, MemorySpeedMHz = info.MemorySpeedMHz,
            TouchSupport = info.TouchSupport, GpuName = info.GpuName, GpuVideoProcessor = info.GpuVideoProcessor,
            GpuAdapterRamBytes = info.GpuAdapterRamBytes, CpuId = info.CpuId, CpuName = info.CpuName,
            CpuManufacturer = info.CpuManufacturer, CpuDescription = info.CpuDescription, CpuSocket = info.CpuSocket,
            CpuCoreCount = info.CpuCoreCount, CpuLogicalProcessorCount = info.CpuLogicalProcessorCount,
            CpuMaxClockSpeedMHz = info.CpuMaxClockSpeedMHz, MotherboardId = info.MotherboardId,
            MotherboardManufacturer = info.MotherboardManufacturer, MotherboardModel = info.MotherboardModel,
            MotherboardVersion = info.MotherboardVersion, BiosSerialNumber = info.BiosSerialNumber,
            BiosManufacturer = info.BiosManufacturer, BiosName = info.BiosName, BiosVersion = info.BiosVersion,
            BiosReleaseDate = info.BiosReleaseDate, IsVirtualMachine = info.IsVirtualMachine,
            VirtualMachineProvider = info.VirtualMachineProvider, VirtualMachineEvidence = info.VirtualMachineEvidence,
            Disks = info.Disks.Select(d => new StableDiskInfoItem
            {
                Name = d.Name, DriveType = d.DriveType, DriveFormat = d.DriveFormat,
                VolumeLabel = d.VolumeLabel, TotalSize = d.TotalSize
            }).ToList(),
            NetworkInterfaces = info.NetworkInterfaces.Select(n => new StableNetworkInterfaceItem
            {
                Name = n.Name, Description = n.Description,
                NetworkInterfaceType = n.NetworkInterfaceType, MacAddress = n.MacAddress
            }).ToList()
        };
    }

    /// <summary>
    /// Takes the product name and version from the assembly, while ProductId keeps whatever Collect
    /// left in it.
    /// </summary>
    public SystemInfoItem GetSystemInfo()
    {
        // Falls back to the executing assembly when there is no entry assembly. A missing version
        // gives an empty string rather than null.
        var assembly = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
        var info = Collect();
        info.ProductName = assembly.GetName().Name ?? string.Empty;
        info.Version = assembly.GetName().Version?.ToString() ?? string.Empty;
        return info;
    }

    public SystemInfoItem GetSystemInfo(IAppInfo appInfo)
    {
        // A null argument throws before any collection work starts.
        ArgumentNullException.ThrowIfNull(appInfo);
        var info = Collect();
        info.ProductName = appInfo.FullName;
        info.ProductId = appInfo.AppNamespace;
        info.Version = appInfo.Version;
        return info;
    }

    /// <summary>
    /// Task.Run moves the blocking WMI, registry and file reads off the caller's thread. No
    /// cancellation is offered.
    /// </summary>
    public Task<StableSystemInfoItem> GetStableSystemInfoAsync() => Task.Run(GetStableSystemInfo);

    /// <summary>
    /// Uses JsonSerializer defaults, so property names keep their C# casing.
    /// </summary>
    public async Task<string> GetStableSystemInfoAsJsonAsync() =>
        JsonSerializer.Serialize(await GetStableSystemInfoAsync());

    public Task<SystemInfoItem> GetSystemInfoAsync() => Task.Run(() => GetSystemInfo());

    public Task<SystemInfoItem> GetSystemInfoAsync(IAppInfo appInfo) => Task.Run(() => GetSystemInfo(appInfo));

    public async Task<string> GetSystemInfoAsJsonAsync() => JsonSerializer.Serialize(await GetSystemInfoAsync());

    public async Task<string> GetSystemInfoAsJsonAsync(IAppInfo appInfo) =>
        JsonSerializer.Serialize(await GetSystemInfoAsync(appInfo));

    /// <summary>
    /// Each property picks its own source. On Windows, Wmi answers and any Linux fallback is
    /// ignored. Elsewhere, Wmi returns the Dmi or CpuInfo fallback, or an empty string for fields
    /// that have none.
    /// </summary>
    private static SystemInfoItem Collect()
    {
        // MemoryTotalBytes is the memory the garbage collector reports as available to the
        // process, which may differ from installed memory.
        var info = new SystemInfoItem
        {
            Location = AppContext.BaseDirectory,
            MachineName = Environment.MachineName,
            UserName = Environment.UserName,
            OperatingSystem = RuntimeInformation.OSDescription,
            Platform = RuntimeInformation.OSArchitecture.ToString(),
            MemoryTotalBytes = GC.GetGCMemoryInfo().TotalAvailableMemoryBytes,
            CpuLogicalProcessorCount = Environment.ProcessorCount,
            CpuId = Wmi("Win32_Processor", "ProcessorId"),
            CpuName = Wmi("Win32_Processor", "Name", CpuInfo("model name")),
            CpuManufacturer = Wmi("Win32_Processor", "Manufacturer", CpuInfo("vendor_id")),
            CpuDescription = Wmi("Win32_Processor", "Description"),
            CpuSocket = Wmi("Win32_Processor", "SocketDesignation"),
            CpuCoreCount = ToInt(Wmi("Win32_Processor", "NumberOfCores", CpuInfo("cpu cores"))),
            CpuMaxClockSpeedMHz = ToInt(Wmi("Win32_Processor", "MaxClockSpeed")),
            MotherboardId = Wmi("Win32_BaseBoard", "SerialNumber", Dmi("board_serial")),
            MotherboardManufacturer = Wmi("Win32_BaseBoard", "Manufacturer", Dmi("board_vendor")),
            MotherboardModel = Wmi("Win32_BaseBoard", "Product", Dmi("board_name")),
            MotherboardVersion = Wmi("Win32_BaseBoard", "Version", Dmi("board_version")),
            BiosManufacturer = Wmi("Win32_BIOS", "Manufacturer", Dmi("bios_vendor")),
            BiosName = Wmi("Win32_BIOS", "Name"),
            BiosVersion = Wmi("Win32_BIOS", "SMBIOSBIOSVersion", Dmi("bios_version")),
            BiosSerialNumber = Wmi("Win32_BIOS", "SerialNumber", Dmi("product_serial")),
            GpuName = Wmi("Win32_VideoController", "Name"),
            GpuVideoProcessor = Wmi("Win32_VideoController", "VideoProcessor"),
            GpuDriverVersion = Wmi("Win32_VideoController", "DriverVersion"),
            WindowsProductId = WindowsCurrentVersion("ProductId"),
            WindowsInstallDate = long.TryParse(WindowsCurrentVersion("InstallDate"), out var seconds)
                ? DateTimeOffset.FromUnixTimeSeconds(seconds).UtcDateTime
                : null
        };

        // A virtual machine shows itself in the board, BIOS or product strings.
        var evidence = new[] { info.MotherboardManufacturer, info.MotherboardModel, info.BiosManufacturer, info.BiosVersion, Dmi("sys_vendor"), Dmi("product_name") };
        // Tries each marker in list order against all six evidence strings. The first marker found
        // anywhere wins, even if a later marker matches an earlier evidence string.
        var marker = VirtualMachineMarkers.FirstOrDefault(m => evidence.Any(e => e.Contains(m, StringComparison.OrdinalIgnoreCase)));
        if (marker != null)
        {
            info.IsVirtualMachine = true;
            info.VirtualMachineProvider = marker;
            // Reports the first evidence string, in the order listed above, that contains the
            // chosen marker. First cannot throw here, because the marker has already been found in
            // one of them.
            info.VirtualMachineEvidence = evidence.First(e => e.Contains(marker, StringComparison.OrdinalIgnoreCase));
        }

        // Adds one entry per drive the runtime lists. UpdateFromDriveInfo decides what each entry
        // holds.
        foreach (var drive in DriveInfo.GetDrives())
        {
            var disk = new DiskInfoItem();
            disk.UpdateFromDriveInfo(drive);
            info.Disks.Add(disk);
        }

        // Every adapter is added whatever its state, including loopback and adapters that are
        // down.
        foreach (var adapter in NetworkInterface.GetAllNetworkInterfaces())
        {
            var item = new NetworkInterfaceItem();
            item.UpdateFromNetworkInterface(adapter);
            info.NetworkInterfaces.Add(item);
        }

        return info;
    }

    /// <summary>
    /// Empty or non-numeric text gives null rather than 0. For example, "8" gives 8, while an empty
    /// fallback gives null.
    /// </summary>
    private static int? ToInt(string value) => int.TryParse(value, out var number) ? number : null;

    /// <summary>
    /// Returns the first non-empty trimmed value across all instances of the class. On a machine
    /// with two video controllers, the first one that reports a Name wins.
    /// </summary>
    private static string Wmi(string wmiClass, string property, string fallback = "")
    {
        // Off Windows, the fallback is the result, which is how the Linux readers supply their
        // values.
        if (!OperatingSystem.IsWindows()) return fallback;

        try
        {
            // The query is built from the arguments, so both must be valid WMI names. A bad name
            // throws and ends in the fallback.
            using var searcher = new ManagementObjectSearcher("root\\CIMV2", $"SELECT {property} FROM {wmiClass}");
            foreach (var item in searcher.Get().Cast<ManagementObject>())
            {
                var value = item[property]?.ToString()?.Trim();
                if (!string.IsNullOrEmpty(value)) return value;
            }
        }
        catch
        {
        }

        // Reached when there are no instances, when every value is empty, or when any exception
        // was swallowed.
        return fallback;
    }

    /// <summary>
    /// Returns an empty string off Windows, on any failure, or when the value is missing.
    /// </summary>
    private static string WindowsCurrentVersion(string name)
    {
        if (!OperatingSystem.IsWindows()) return string.Empty;

        try
        {
            using var key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion");
            return key?.GetValue(name)?.ToString() ?? string.Empty;
        }
        catch
        {
            return string.Empty;
        }
    }

    /// <summary>
    /// Empty on systems without this directory, or when the file cannot be read.
    /// </summary>
    private static string Dmi(string name) => ReadText("/sys/class/dmi/id/" + name);

    private static string CpuInfo(string key) =>
        ReadText("/proc/cpuinfo").Split('\n')
            .Select(line => line.Split(':', 2))
            .Where(parts => parts.Length == 2 && parts[0].Trim() == key)
            .Select(parts => parts[1].Trim())
            .FirstOrDefault() ?? string.Empty;

    /// <summary>
    /// A missing file or any read error gives an empty string, so callers never need to catch.
    /// </summary>
    private static string ReadText(string path)
    {
        try
        {
            // The trim removes the trailing newline that these kernel files end with.
            return File.Exists(path) ? File.ReadAllText(path).Trim() : string.Empty;
        }
        catch
        {
            return string.Empty;
        }
    }
}
