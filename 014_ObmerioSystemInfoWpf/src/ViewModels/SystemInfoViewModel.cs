/*
 * Turns a SystemInfoItem snapshot into display strings and visibility flags for a large system
 * information dialog. Each constructor path sets Model, using an empty SystemInfoItem when given
 * null, and builds the Disks, EthernetAdapters and WifiAdapters lists from it. Every other
 * property is computed from Model or those lists each time it is read. Summary properties combine
 * the detailed ones and join only the non-blank parts with " • " or line breaks, so missing data
 * drops out and leaves no empty separators. Connection summaries choose a connected Wi-Fi adapter
 * before any Ethernet adapter and add public WAN addresses when they are known.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using Obmerio.Core.Common;
using Obmerio.Wpf.Abstractions.ViewModels;

namespace Obmerio.SystemInfo.Wpf.ViewModels;

/// <summary>
/// Model is set by the constructors and is not declared here; it backs every Display property, and
/// the three adapter and disk lists are derived from it.
/// </summary>
public sealed class SystemInfoViewModel : SimpleViewModel<SystemInfoItem>
{
    /// <summary>
    /// Resolves ISystemInfoProvider from HostManager, so the host must have registered one before
    /// this constructor runs.
    /// </summary>
    public SystemInfoViewModel()
        : this(HostManager.GetRequiredService<ISystemInfoProvider>())
    {
    }

    /// <summary>
    /// Passes the provider's GetSystemInfo result through the model constructor, so a null snapshot
    /// still yields an empty SystemInfoItem.
    /// </summary>
    public SystemInfoViewModel(ISystemInfoProvider systemInfoProvider)
        : this(systemInfoProvider.GetSystemInfo())
    {
        var model = systemInfoProvider.GetSystemInfo();
        Model = model ?? new SystemInfoItem();
        SimpleDialogOptions = new DialogOptions
        {
            Size = DialogSize.Large,
            Width = 1080,
            Height = 720
        };
        Disks = GetDisks();
        EthernetAdapters = GetEthernetAdapters();
        WifiAdapters = GetWifiAdapters();
    }

    /// <summary>
    /// Model must be assigned before the three lists are built, because GetDisks and both adapter
    /// getters read Model.
    /// </summary>
    public SystemInfoViewModel(SystemInfoItem model)
    {
        Model = model ?? new SystemInfoItem();
        SimpleDialogOptions = new DialogOptions
        {
            Size = DialogSize.Large,
            Width = 1080,
            Height = 720
        };
        Disks = GetDisks();
        EthernetAdapters = GetEthernetAdapters();
        WifiAdapters = GetWifiAdapters();
    }

    /// <summary>
    /// Fixed after construction and sorted by name; SystemDisk searches this list.
    /// </summary>
    public IReadOnlyList<DiskInfoViewModel> Disks { get; }

    public IReadOnlyList<EthernetInfoViewModel> EthernetAdapters { get; }

    public IReadOnlyList<WifiInfoViewModel> WifiAdapters { get; }

    public string ProductDisplay => Model.ProductName;

    /// <summary>
    /// Joins the total memory text with the L "Available" format wrapped around available memory.
    /// With no available value only the total remains, and with neither value the result is empty.
    /// </summary>
    public string SummaryMemoryDisplay => string.Join(
        " • ",
        new[]
        {
            MemoryTotalDisplay,
            string.IsNullOrWhiteSpace(MemoryAvailableDisplay)
                ? string.Empty
                : string.Format(CultureInfo.CurrentCulture, L["SystemInfo_Summary_Available"], MemoryAvailableDisplay)
        }.Where(value => !string.IsNullOrWhiteSpace(value)));

    /// <summary>
    /// Empty when there is no system disk or its size is null or not positive, following the rules
    /// of FormatCompactByteSize.
    /// </summary>
    public string SummaryStoragePrimaryDisplay => FormatCompactByteSize(SystemDisk?.Model.TotalSize);

    public string SummaryStorageSecondaryDisplay
    {
        get
        {
            // Requires a system disk that reports IsReady; a missing or unready disk shows the
            // not-available text instead of sizes.
            if (SystemDisk is not { Model.IsReady: true })
            {
                return L["SystemInfo_Summary_NotAvailable"];
            }

            // Clamped at zero, so free space above total (e.g. total 500, free 600) gives 0 used
            // rather than a negative number, and FormatCompactByteSize then renders 0 as empty
            // text.
            var usedBytes = System.Math.Max(0L, SystemDisk.Model.TotalSize - SystemDisk.Model.TotalFreeSpace);
            return string.Format(
                CultureInfo.CurrentCulture,
                L["SystemInfo_Summary_UsedOfTotal"],
                FormatCompactByteSize(usedBytes),
                FormatCompactByteSize(SystemDisk.Model.TotalSize));
        }
    }

    public string SummaryGraphicsPrimaryDisplay => FormatCompactByteSize(Model.GpuAdapterRamBytes);

    public string SummaryGraphicsSecondaryDisplay => GpuNameDisplay;

    public string SummaryRamPrimaryDisplay => FormatCompactByteSize(Model.MemoryTotalBytes);

    /// <summary>
    /// Prefers the memory speed and falls back to the total/available memory line when no speed is
    /// known.
    /// </summary>
    public string SummaryRamSecondaryDisplay =>
        string.IsNullOrWhiteSpace(MemorySpeedDisplay)
            ? SummaryMemoryDisplay
            : string.Format(CultureInfo.CurrentCulture, L["SystemInfo_Summary_Speed"], MemorySpeedDisplay);

    public string SummaryProcessorPrimaryDisplay => CpuNameDisplay;

    public string SummaryProcessorSecondaryDisplay => CpuMaxClockSpeedDisplay;

    public string SummaryDefaultConnectionPrimaryDisplay => GetPreferredConnectionName();

    public string SummaryDefaultConnectionSecondaryDisplay => GetPreferredConnectionDetail();

    public string SummaryWindowsPrimaryDisplay => OperatingSystemDisplay;

    public string SummaryWindowsSecondaryDisplay => PlatformDisplay;

    public string SummaryVirtualizationPrimaryDisplay =>
        IsVirtualMachine
            ? L["SystemInfo_Summary_VirtualMachine"]
            : L["SystemInfo_Summary_PhysicalMachine"];

    /// <summary>
    /// Stays blank on physical machines, where the primary line alone carries the meaning.
    /// </summary>
    public string SummaryVirtualizationSecondaryDisplay =>
        IsVirtualMachine
            ? VirtualMachineProviderDisplay
            : string.Empty;

    /// <summary>
    /// Unlike the storage secondary line, this does not check IsReady; it only needs some disk
    /// flagged as the system drive.
    /// </summary>
    public string SummarySystemDiskDisplay
    {
        get
        {
            if (SystemDisk is null)
            {
                return L["SystemInfo_Summary_NotAvailable"];
            }

            return string.Join(
                " • ",
                new[]
                {
                    SystemDisk.SummaryTitleDisplay,
                    SystemDisk.SummaryFreeSpaceDisplay
                }.Where(value => !string.IsNullOrWhiteSpace(value)));
        }
    }

    /// <summary>
    /// Each count is wrapped in its L format only when present, so a missing logical count leaves
    /// just the name and cores.
    /// </summary>
    public string SummaryProcessorDisplay =>
        string.Join(
            " • ",
            new[]
            {
                CpuNameDisplay,
                string.IsNullOrWhiteSpace(CpuCoreCountDisplay)
                    ? string.Empty
                    : string.Format(CultureInfo.CurrentCulture, L["SystemInfo_Summary_Cores"], CpuCoreCountDisplay),
                string.IsNullOrWhiteSpace(CpuLogicalProcessorCountDisplay)
                    ? string.Empty
                    : string.Format(CultureInfo.CurrentCulture, L["SystemInfo_Summary_Logical"], CpuLogicalProcessorCountDisplay)
            }.Where(value => !string.IsNullOrWhiteSpace(value)));

    public string SummaryDefaultConnectionDisplay => GetDefaultConnectionSummary();

    public string SummaryWindowsDisplay => OperatingSystemDisplay;

    /// <summary>
    /// Covers three cases: a physical machine, a VM with no known provider, and a VM whose provider
    /// is inserted into the WithProvider format.
    /// </summary>
    public string SummaryVirtualizationDisplay =>
        IsVirtualMachine
            ? string.IsNullOrWhiteSpace(VirtualMachineProviderDisplay)
                ? L["SystemInfo_Summary_VirtualMachine"]
                : string.Format(
                    CultureInfo.CurrentCulture,
                    L["SystemInfo_Summary_VirtualMachineWithProvider"],
                    VirtualMachineProviderDisplay)
            : L["SystemInfo_Summary_PhysicalMachine"];

    public string ProductIdDisplay => Model.ProductId;

    public string VersionDisplay => Model.Version;

    public string LocationDisplay => Model.Location;

    public string MachineNameDisplay => Model.MachineName;

    public string UserNameDisplay => Model.UserName;

    public string OperatingSystemDisplay => Model.OperatingSystem;

    public string WindowsDeviceIdDisplay => Model.WindowsDeviceId;

    public string WindowsProductIdDisplay => Model.WindowsProductId;

    /// <summary>
    /// "g" is the culture's short date plus short time pattern; a missing date gives empty text.
    /// </summary>
    public string WindowsInstallDateDisplay =>
        Model.WindowsInstallDate.HasValue
            ? Model.WindowsInstallDate.Value.ToString("g", CultureInfo.CurrentCulture)
            : string.Empty;

    public string PlatformDisplay => Model.Platform;

    public string TouchSupportDisplay => Model.TouchSupport;

    public string MemoryTotalDisplay => FormatByteSize(Model.MemoryTotalBytes);

    public string MemoryAvailableDisplay => FormatByteSize(Model.MemoryAvailableBytes);

    /// <summary>
    /// Needs both values. The difference is clamped to zero, and because FormatByteSize treats 0 as
    /// missing, fully available memory shows as empty text.
    /// </summary>
    public string MemoryUsedDisplay =>
        Model.MemoryTotalBytes.HasValue && Model.MemoryAvailableBytes.HasValue
            ? FormatByteSize(System.Math.Max(0L, Model.MemoryTotalBytes.Value - Model.MemoryAvailableBytes.Value))
            : string.Empty;

    public string MemoryModuleCountDisplay => Model.MemoryModuleCount?.ToString(CultureInfo.CurrentCulture) ?? string.Empty;

    /// <summary>
    /// N0 applies the culture's digit grouping with no decimals, e.g. 3200 becomes "3,200 MHz"
    /// under en-US.
    /// </summary>
    public string MemorySpeedDisplay =>
        Model.MemorySpeedMHz.HasValue
            ? string.Format(CultureInfo.CurrentCulture, "{0:N0} MHz", Model.MemorySpeedMHz.Value)
            : string.Empty;

    public string GpuNameDisplay => Model.GpuName;

    public string GpuVideoProcessorDisplay => Model.GpuVideoProcessor;

    public string GpuDriverVersionDisplay => Model.GpuDriverVersion;

    public string GpuAdapterRamDisplay => FormatByteSize(Model.GpuAdapterRamBytes);

    /// <summary>
    /// Needs both dimensions; e.g. 2560 and 1440 give "2,560 x 1,440" under en-US.
    /// </summary>
    public string GpuCurrentResolutionDisplay =>
        Model.GpuCurrentHorizontalResolution.HasValue && Model.GpuCurrentVerticalResolution.HasValue
            ? string.Format(
                CultureInfo.CurrentCulture,
                "{0:N0} x {1:N0}",
                Model.GpuCurrentHorizontalResolution.Value,
                Model.GpuCurrentVerticalResolution.Value)
            : string.Empty;

    public string CpuIdDisplay => Model.CpuId;

    public string CpuNameDisplay => Model.CpuName;

    public string CpuManufacturerDisplay => Model.CpuManufacturer;

    public string CpuDescriptionDisplay => Model.CpuDescription;

    public string CpuCoreCountDisplay => Model.CpuCoreCount?.ToString(CultureInfo.CurrentCulture) ?? string.Empty;

    public string CpuLogicalProcessorCountDisplay => Model.CpuLogicalProcessorCount?.ToString(CultureInfo.CurrentCulture) ?? string.Empty;

    public string CpuMaxClockSpeedDisplay =>
        Model.CpuMaxClockSpeedMHz.HasValue
            ? string.Format(CultureInfo.CurrentCulture, "{0:N0} MHz", Model.CpuMaxClockSpeedMHz.Value)
            : string.Empty;

    public string CpuSocketDisplay => Model.CpuSocket;

    public string MotherboardIdDisplay => Model.MotherboardId;

    public string MotherboardManufacturerDisplay => Model.MotherboardManufacturer;

    public string MotherboardModelDisplay => Model.MotherboardModel;

    public string MotherboardVersionDisplay => Model.MotherboardVersion;

    public string BiosManufacturerDisplay => Model.BiosManufacturer;

    public string BiosNameDisplay => Model.BiosName;

    public string BiosVersionDisplay => Model.BiosVersion;

    public string BiosSerialNumberDisplay => Model.BiosSerialNumber;

    public string BiosReleaseDateDisplay =>
        Model.BiosReleaseDate.HasValue
            ? Model.BiosReleaseDate.Value.ToString("g", CultureInfo.CurrentCulture)
            : string.Empty;

    /// <summary>
    /// Collapsed both hides the group and frees its layout space when the list is empty.
    /// </summary>
    public System.Windows.Visibility DiskGroupVisibility => Disks.Count > 0 ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;

    public System.Windows.Visibility EthernetGroupVisibility => EthernetAdapters.Count > 0 ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;

    public System.Windows.Visibility WifiGroupVisibility => WifiAdapters.Count > 0 ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;

    public bool IsVirtualMachine => Model.IsVirtualMachine;

    public System.Windows.Visibility VirtualizationGroupVisibility => IsVirtualMachine ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;

    public string VirtualMachineProviderDisplay => Model.VirtualMachineProvider;

    public string VirtualMachineEvidenceDisplay => Model.VirtualMachineEvidence;

    public string WindowsSidDisplay => Model.WindowsSid;

    public string PublicIpv4Display => Model.PublicIpv4Address;

    public string PublicIpv6Display => Model.PublicIpv6Address;

    /// <summary>
    /// Searched again on every read. Returns the first flagged disk in name order, or null when no
    /// disk is flagged, which the summary properties turn into not-available text.
    /// </summary>
    private DiskInfoViewModel? SystemDisk => Disks.FirstOrDefault(disk => disk.IsSystemDrive);

    private IReadOnlyList<DiskInfoViewModel> GetDisks()
    {
        try
        {
            // Sorts by drive name, ignoring case under the current culture, and wraps each entry.
            // ToArray forces enumeration inside the try, so exceptions from the source are caught
            // here.
            return Model.Disks
                .OrderBy(drive => drive.Name, StringComparer.CurrentCultureIgnoreCase)
                .Select(drive => new DiskInfoViewModel
                {
                    Model = drive
                })
                .ToArray();
        }
        catch (IOException)
        {
            // An IOException or UnauthorizedAccessException while enumerating yields an empty
            // list, which collapses the disk group.
            return Array.Empty<DiskInfoViewModel>();
        }
        catch (UnauthorizedAccessException)
        {
            return Array.Empty<DiskInfoViewModel>();
        }
    }

    private IReadOnlyList<WifiInfoViewModel> GetWifiAdapters()
    {
        try
        {
            // Matches the interface type by its string name. OrderByDescending on a bool puts Up
            // adapters (true) first and ties then sort by name, so an Up "Wi-Fi 2" comes before a
            // Down "Wi-Fi".
            return Model.NetworkInterfaces
                .Where(network => network.NetworkInterfaceType == "Wireless80211")
                .OrderByDescending(network => network.OperationalStatus == "Up")
                .ThenBy(network => network.Name, StringComparer.CurrentCultureIgnoreCase)
                .Select(network => new WifiInfoViewModel
                {
                    Model = network
                })
                .ToArray();
        }
        catch (NetworkInformationException)
        {
            return Array.Empty<WifiInfoViewModel>();
        }
    }

    private IReadOnlyList<EthernetInfoViewModel> GetEthernetAdapters()
    {
        try
        {
            // Uses the same ordering as the Wi-Fi list but keeps only the types accepted by
            // IsEthernetInterface.
            return Model.NetworkInterfaces
                .Where(IsEthernetInterface)
                .OrderByDescending(network => network.OperationalStatus == "Up")
                .ThenBy(network => network.Name, StringComparer.CurrentCultureIgnoreCase)
                .Select(network => new EthernetInfoViewModel
                {
                    Model = network
                })
                .ToArray();
        }
        catch (NetworkInformationException)
        {
            return Array.Empty<EthernetInfoViewModel>();
        }
    }

    private bool IsEthernetInterface(NetworkInterfaceItem networkInterface)
    {
        // Compares exact, case-sensitive type names; any other type, including Wireless80211, is
        // excluded.
        return networkInterface.NetworkInterfaceType switch
        {
            "Ethernet" => true,
            "FastEthernetFx" => true,
            "FastEthernetT" => true,
            "GigabitEthernet" => true,
            "Ethernet3Megabit" => true,
            _ => false
        };
    }

    private string GetDefaultConnectionSummary()
    {
        var publicIpSummary = GetPublicIpSummary();
        // The first connected Wi-Fi adapter with a gateway wins, and failing that any connected
        // Wi-Fi adapter. Wi-Fi is checked before Ethernet, so a connected Wi-Fi adapter is chosen
        // even when an Ethernet adapter has a gateway.
        var wifiGateway = WifiAdapters.FirstOrDefault(adapter => adapter.IsConnected && !string.IsNullOrWhiteSpace(adapter.GatewayAddressesDisplay))
            ?? WifiAdapters.FirstOrDefault(adapter => adapter.IsConnected);
        if (wifiGateway is not null)
        {
            return AppendConnectionSummary(
                BuildConnectionSummary(wifiGateway.SummaryTitleDisplay, wifiGateway.SummaryStatusDisplay, wifiGateway.IPv4AddressesDisplay, wifiGateway.IPv6AddressesDisplay),
                publicIpSummary);
        }

        var ethernetGateway = EthernetAdapters.FirstOrDefault(adapter => adapter.IsConnected && !string.IsNullOrWhiteSpace(adapter.GatewayAddressesDisplay))
            ?? EthernetAdapters.FirstOrDefault(adapter => adapter.IsConnected);
        // With no connected adapter, the public IP lines stand alone, or the no-connection text is
        // shown when those are blank too.
        return ethernetGateway is not null
            ? AppendConnectionSummary(
                BuildConnectionSummary(ethernetGateway.SummaryTitleDisplay, ethernetGateway.SummaryStatusDisplay, ethernetGateway.IPv4AddressesDisplay, ethernetGateway.IPv6AddressesDisplay),
                publicIpSummary)
            : string.IsNullOrWhiteSpace(publicIpSummary)
                ? L["SystemInfo_Summary_NoDefaultConnection"]
                : publicIpSummary;
    }

    /// <summary>
    /// Uses the same adapter choice as GetDefaultConnectionSummary but returns only the title, or
    /// not-available text when no adapter is connected.
    /// </summary>
    private string GetPreferredConnectionName()
    {
        var wifiGateway = WifiAdapters.FirstOrDefault(adapter => adapter.IsConnected && !string.IsNullOrWhiteSpace(adapter.GatewayAddressesDisplay))
            ?? WifiAdapters.FirstOrDefault(adapter => adapter.IsConnected);
        if (wifiGateway is not null)
        {
            return wifiGateway.SummaryTitleDisplay;
        }

        var ethernetGateway = EthernetAdapters.FirstOrDefault(adapter => adapter.IsConnected && !string.IsNullOrWhiteSpace(adapter.GatewayAddressesDisplay))
            ?? EthernetAdapters.FirstOrDefault(adapter => adapter.IsConnected);
        return ethernetGateway?.SummaryTitleDisplay ?? L["SystemInfo_Summary_NotAvailable"];
    }

    private string GetPreferredConnectionDetail()
    {
        var publicIpSummary = GetPublicIpSummary();
        var wifiGateway = WifiAdapters.FirstOrDefault(adapter => adapter.IsConnected && !string.IsNullOrWhiteSpace(adapter.GatewayAddressesDisplay))
            ?? WifiAdapters.FirstOrDefault(adapter => adapter.IsConnected);
        if (wifiGateway is not null)
        {
            // Leaves out the title because the primary line already shows it; the rest matches
            // GetDefaultConnectionSummary.
            return AppendConnectionSummary(BuildConnectionSummary(wifiGateway.SummaryStatusDisplay, wifiGateway.IPv4AddressesDisplay, wifiGateway.IPv6AddressesDisplay), publicIpSummary);
        }

        var ethernetGateway = EthernetAdapters.FirstOrDefault(adapter => adapter.IsConnected && !string.IsNullOrWhiteSpace(adapter.GatewayAddressesDisplay))
            ?? EthernetAdapters.FirstOrDefault(adapter => adapter.IsConnected);
        return ethernetGateway is not null
            ? AppendConnectionSummary(BuildConnectionSummary(ethernetGateway.SummaryStatusDisplay, ethernetGateway.IPv4AddressesDisplay, ethernetGateway.IPv6AddressesDisplay), publicIpSummary)
            : string.IsNullOrWhiteSpace(publicIpSummary)
                ? L["SystemInfo_Summary_NoDefaultConnection"]
                : publicIpSummary;
    }

    private string GetPublicIpSummary()
    {
        // Each address goes into its own L format, and the lines are joined with
        // Environment.NewLine. Blank addresses are dropped, so the result is empty when neither
        // address is known.
        return string.Join(
            Environment.NewLine,
            new[]
            {
                string.IsNullOrWhiteSpace(PublicIpv4Display) ? string.Empty : string.Format(CultureInfo.CurrentCulture, L["SystemInfo_PublicWanIpv4"], PublicIpv4Display),
                string.IsNullOrWhiteSpace(PublicIpv6Display) ? string.Empty : string.Format(CultureInfo.CurrentCulture, L["SystemInfo_PublicWanIpv6"], PublicIpv6Display)
            }.Where(value => !string.IsNullOrWhiteSpace(value)));
    }

    /// <summary>
    /// Places the public IP lines below the adapter summary; a blank part drops out instead of
    /// leaving an empty line.
    /// </summary>
    private static string AppendConnectionSummary(string summary, string additionalValue)
    {
        return string.Join(
            Environment.NewLine,
            new[]
            {
                summary,
                additionalValue
            }.Where(value => !string.IsNullOrWhiteSpace(value)));
    }

    /// <summary>
    /// Shows only one address family: IPv4 when present, otherwise IPv6. For example, an empty ipv4
    /// with ipv6 "fe80::1" gives title • status • fe80::1.
    /// </summary>
    private static string BuildConnectionSummary(string title, string status, string ipv4, string ipv6)
    {
        return string.Join(
            " • ",
            new[]
            {
                title,
                status,
                string.IsNullOrWhiteSpace(ipv4) ? ipv6 : ipv4
            }.Where(value => !string.IsNullOrWhiteSpace(value)));
    }

    /// <summary>
    /// Same selection as the four-argument overload, without a title.
    /// </summary>
    private static string BuildConnectionSummary(string status, string ipv4, string ipv6)
    {
        return string.Join(
            " • ",
            new[]
            {
                status,
                string.IsNullOrWhiteSpace(ipv4) ? ipv6 : ipv4
            }.Where(value => !string.IsNullOrWhiteSpace(value)));
    }

    private static string FormatByteSize(long? sizeInBytes)
    {
        // Null, zero and negative sizes all return empty text, which lets callers join or test for
        // blank.
        if (!sizeInBytes.HasValue || sizeInBytes.Value <= 0)
        {
            return string.Empty;
        }

        // Uses binary gigabytes, e.g. 8589934592 becomes "8,589,934,592 bytes (8.00 GB)" under
        // en-US.
        var gigabytes = sizeInBytes.Value / 1024d / 1024d / 1024d;
        return string.Format(CultureInfo.CurrentCulture, "{0:N0} bytes ({1:N2} GB)", sizeInBytes.Value, gigabytes);
    }

    private static string FormatCompactByteSize(long? sizeInBytes)
    {
        if (!sizeInBytes.HasValue || sizeInBytes.Value <= 0)
        {
            return string.Empty;
        }

        string[] suffixes = ["B", "KB", "MB", "GB", "TB"];
        double size = sizeInBytes.Value;
        var suffixIndex = 0;
        // Divides by 1024 until the value is below 1024 or TB is reached. For example, 1610612736
        // becomes 1572864 KB, then 1536 MB, then 1.5 GB, and prints "1.5 GB". TB is the cap, so
        // 1024 TB prints as "1,024.0 TB".
        while (size >= 1024d && suffixIndex < suffixes.Length - 1)
        {
            size /= 1024d;
            suffixIndex++;
        }

        return string.Format(CultureInfo.CurrentCulture, "{0:N1} {1}", size, suffixes[suffixIndex]);
    }
}
