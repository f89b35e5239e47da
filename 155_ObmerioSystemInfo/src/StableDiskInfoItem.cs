/*
 * Carries a drive's name, type, format, label and total size, without DiskInfoItem's free-space,
 * readiness or root-directory fields.
 */
namespace Obmerio.SystemInfo;

public sealed class StableDiskInfoItem
{
    public string Name { get; set; } = string.Empty;

    public string DriveType { get; set; } = string.Empty;

    public string DriveFormat { get; set; } = string.Empty;

    public string VolumeLabel { get; set; } = string.Empty;

    public long TotalSize { get; set; }
}
