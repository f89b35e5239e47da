using System;

namespace Obmerio.Licensing.Wpf.ViewModels;

/// <summary>
/// Represents a loaded license file item for the licensing WPF UI.
/// </summary>
public class LoadedLicenseFileItem
{
    /// <summary>
    /// Gets or sets the file name.
    /// </summary>
    public string FileName { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the full file path.
    /// </summary>
    public string FullPath { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the license id.
    /// </summary>
    public string LicenseId { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the license key.
    /// </summary>
    public string LicenseKey { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the formatted start date.
    /// </summary>
    public string StartDate { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the formatted license type.
    /// </summary>
    public string LicenseType { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the licensed-to owner.
    /// </summary>
    public string LicensedTo { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the formatted expiration date.
    /// </summary>
    public string ExpirationDate { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the validity status display.
    /// </summary>
    public string ValidityStatus { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets a value indicating whether this item represents the current effective license file.
    /// </summary>
    public bool IsCurrentLicenseFile { get; set; }

    /// <summary>
    /// Gets or sets the file size in bytes.
    /// </summary>
    public long SizeBytes { get; set; }

    /// <summary>
    /// Gets or sets the last write time of the file.
    /// </summary>
    public DateTime LastWriteTime { get; set; }
}
