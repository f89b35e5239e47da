/*
 * Mirrors the product, OS and hardware fields of SystemInfoItem but leaves out the user name,
 * available memory, GPU driver version and current resolution, Windows SID, public IP addresses
 * and retrieval time. Its disk and network lists use StableDiskInfoItem and
 * StableNetworkInterfaceItem, which likewise drop free space, readiness, status, speed and
 * addresses. Every value is set through public setters.
 */
using System;
using System.Collections.Generic;

namespace Obmerio.SystemInfo;

public sealed class StableSystemInfoItem
{
    public string ProductName { get; set; } = string.Empty;

    public string ProductId { get; set; } = string.Empty;

    public string Version { get; set; } = string.Empty;

    public string Location { get; set; } = string.Empty;

    public string MachineName { get; set; } = string.Empty;

    public string OperatingSystem { get; set; } = string.Empty;

    public string WindowsDeviceId { get; set; } = string.Empty;

    public string WindowsProductId { get; set; } = string.Empty;

    public string Platform { get; set; } = string.Empty;

    /// <summary>
    /// Nullable date and number fields stay null until set, so an unset value can be told apart
    /// from zero; string fields start empty instead of null.
    /// </summary>
    public DateTime? WindowsInstallDate { get; set; }

    public long? MemoryTotalBytes { get; set; }

    public int? MemoryModuleCount { get; set; }

    public int? MemorySpeedMHz { get; set; }

    public string TouchSupport { get; set; } = string.Empty;

    public string GpuName { get; set; } = string.Empty;

    public string GpuVideoProcessor { get; set; } = string.Empty;

    public long? GpuAdapterRamBytes { get; set; }

    public string CpuId { get; set; } = string.Empty;

    public string CpuName { get; set; } = string.Empty;

    public string CpuManufacturer { get; set; } = string.Empty;

    public string CpuDescription { get; set; } = string.Empty;

    public string CpuSocket { get; set; } = string.Empty;

    public int? CpuCoreCount { get; set; }

    public int? CpuLogicalProcessorCount { get; set; }

    public int? CpuMaxClockSpeedMHz { get; set; }

    public string MotherboardId { get; set; } = string.Empty;

    public string MotherboardManufacturer { get; set; } = string.Empty;

    public string MotherboardModel { get; set; } = string.Empty;

    public string MotherboardVersion { get; set; } = string.Empty;

    public string BiosSerialNumber { get; set; } = string.Empty;

    public string BiosManufacturer { get; set; } = string.Empty;

    public string BiosName { get; set; } = string.Empty;

    public string BiosVersion { get; set; } = string.Empty;

    public DateTime? BiosReleaseDate { get; set; }

    /// <summary>
    /// A plain bool defaults to false, so an unset flag reads the same as a detected physical
    /// machine.
    /// </summary>
    public bool IsVirtualMachine { get; set; }

    public string VirtualMachineProvider { get; set; } = string.Empty;

    public string VirtualMachineEvidence { get; set; } = string.Empty;

    /// <summary>
    /// Starts as an empty list, so it is only null if a caller assigns null through the setter.
    /// </summary>
    public List<StableDiskInfoItem> Disks { get; set; } = new List<StableDiskInfoItem>();

    public List<StableNetworkInterfaceItem> NetworkInterfaces { get; set; } =
        new List<StableNetworkInterfaceItem>();
}
