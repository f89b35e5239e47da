/*
 * Holds a snapshot of one drive, filled from a DriveInfo by UpdateFromDriveInfo. Name, drive type,
 * readiness and the nested root directory are copied on every call. Size, format and label are
 * read only when the drive is ready, and fall back to zero or empty when it is not ready or the
 * read fails. Every field is overwritten on each call, so one instance can be refreshed
 * repeatedly.
 */
using System;
using System.IO;

namespace Obmerio.SystemInfo;

public sealed class DiskInfoItem
{
    public string Name { get; set; } = string.Empty;

    public string DriveType { get; set; } = string.Empty;

    public string DriveFormat { get; set; } = string.Empty;

    public string VolumeLabel { get; set; } = string.Empty;

    public long TotalFreeSpace { get; set; }

    public long TotalSize { get; set; }

    public bool IsReady { get; set; }

    public long AvailableFreeSpace { get; set; }

    /// <summary>
    /// Created once and updated in place by UpdateFromDriveInfo; the private setter stops callers
    /// from replacing it.
    /// </summary>
    public DirectoryInfoItem RootDirectory { get; private set; } = new DirectoryInfoItem();

    public void UpdateFromDriveInfo(DriveInfo driveInfo)
    {
        this.Name = driveInfo.Name;
        this.DriveType = driveInfo.DriveType.ToString();
        this.IsReady = driveInfo.IsReady;
        this.RootDirectory.UpdateFromDirectoryInfo(driveInfo.RootDirectory);

        // DriveInfo throws when size, format or label are read on a drive that is not ready, so
        // defaults are written and the method returns before touching them.
        if (!driveInfo.IsReady)
        {
            this.TotalFreeSpace = 0;
            this.TotalSize = 0;
            this.DriveFormat = string.Empty;
            this.VolumeLabel = string.Empty;
            this.AvailableFreeSpace = 0;
            return;
        }

        try
        {
            this.TotalFreeSpace = driveInfo.TotalFreeSpace;
            this.TotalSize = driveInfo.TotalSize;
            this.DriveFormat = driveInfo.DriveFormat;
            this.VolumeLabel = driveInfo.VolumeLabel;
            this.AvailableFreeSpace = driveInfo.AvailableFreeSpace;
        }
        catch (IOException)
        {
            this.TotalFreeSpace = 0;
            this.TotalSize = 0;
            this.DriveFormat = string.Empty;
            this.VolumeLabel = string.Empty;
            this.AvailableFreeSpace = 0;
        }
        catch (UnauthorizedAccessException)
        {
            this.TotalFreeSpace = 0;
            this.TotalSize = 0;
            this.DriveFormat = string.Empty;
            this.VolumeLabel = string.Empty;
            this.AvailableFreeSpace = 0;
        }
    }
}
