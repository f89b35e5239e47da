/*
 * Copies the name, full path and extension of a DirectoryInfo into settable strings; DiskInfoItem
 * fills one for each drive's root directory.
 */
using System.IO;

namespace Obmerio.SystemInfo;

public sealed class DirectoryInfoItem
{
    public string Name { get; set; } = string.Empty;

    public string FullName { get; set; } = string.Empty;

    public string Extension { get; set; } = string.Empty;

    internal void UpdateFromDirectoryInfo(DirectoryInfo rootDirectory)
    {
        this.Name = rootDirectory.Name;
        this.FullName = rootDirectory.FullName;
        this.Extension = rootDirectory.Extension;
    }
}
