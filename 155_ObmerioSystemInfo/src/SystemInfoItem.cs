/*
 * Holds one full reading of the machine: product and OS identity, memory, GPU, CPU, motherboard,
 * BIOS, virtual-machine detection, per-drive and per-adapter details, the current user, Windows
 * SID and public IP addresses, stamped with its creation time. Compared with StableSystemInfoItem
 * it also carries values such as available memory, GPU driver and resolution, drive free space and
 * adapter addresses. Unset strings read as empty rather than null, while nullable numbers and
 * dates stay null until assigned.
 */
using System;
using System.Collections.Generic;

namespace Obmerio.SystemInfo;

/// <summary>
/// A collection of available metrics about the current system.
/// </summary>
public sealed class SystemInfoItem
{
    public string ProductName { get; set; } = string.Empty;

    public string ProductId { get; set; } = string.Empty;

    public string Version { get; set; } = string.Empty;

    public string Location { get; set; } = string.Empty;

    public string MachineName { get; set; } = string.Empty;

    public string UserName { get; set; } = string.Empty;

    public string OperatingSystem { get; set; } = string.Empty;

    public string WindowsDeviceId { get; set; } = string.Empty;

    public string WindowsProductId { get; set; } = string.Empty;

    public string Platform { get; set; } = string.Empty;

    /// <summary>
    /// Null means no value was assigned, which differs from a real reading of zero.
    /// </summary>
    public DateTime? WindowsInstallDate { get; set; }

    public long? MemoryTotalBytes { get; set; }

    public long? MemoryAvailableBytes { get; set; }

    public int? MemoryModuleCount { get; set; }

    public int? MemorySpeedMHz { get; set; }

    public string TouchSupport { get; set; } = string.Empty;

    public string GpuName { get; set; } = string.Empty;

    public string GpuVideoProcessor { get; set; } = string.Empty;

    public long? GpuAdapterRamBytes { get; set; }

    public string GpuDriverVersion { get; set; } = string.Empty;

    public int? GpuCurrentHorizontalResolution { get; set; }

    public int? GpuCurrentVerticalResolution { get; set; }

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

    public string BiosManufacturer { get; set; } = string.Empty;

    public string BiosName { get; set; } = string.Empty;

    public string BiosVersion { get; set; } = string.Empty;

    public string BiosSerialNumber { get; set; } = string.Empty;

    public DateTime? BiosReleaseDate { get; set; }

    /// <summary>
    /// Defaults to false, so an object that was never filled reports a non-virtual machine.
    /// </summary>
    public bool IsVirtualMachine { get; set; }

    public string VirtualMachineProvider { get; set; } = string.Empty;

    public string VirtualMachineEvidence { get; set; } = string.Empty;

    /// <summary>
    /// Each DiskInfoItem keeps its own free-space and readiness values, which are zero and empty
    /// for drives that were not ready or could not be read.
    /// </summary>
    public List<DiskInfoItem> Disks { get; set; } = new List<DiskInfoItem>();

    /// <summary>
    /// Each entry stores its IPv4, IPv6, gateway and DNS addresses as comma-separated strings
    /// rather than lists.
    /// </summary>
    public List<NetworkInterfaceItem> NetworkInterfaces { get; set; } =
        new List<NetworkInterfaceItem>();

    public string WindowsSid { get; set; } = string.Empty;

    public string PublicIpv4Address { get; set; } = string.Empty;

    public string PublicIpv6Address { get; set; } = string.Empty;

    /// <summary>
    /// Set from DateTime.UtcNow when the object is constructed, so it records creation time in UTC
    /// unless a caller overwrites it; unlike the other dates it is not nullable.
    /// </summary>
    public DateTime RetrievedOn { get; set; } = DateTime.UtcNow;
}
