/*
 * Wraps a DiskInfoItem in display text, a percentage, a brush and an icon for a drive card and its
 * details dialog. Most model reads go through GetString, GetLong, GetBoolean or GetFormattedSize,
 * which turn IOException and UnauthorizedAccessException into an empty string, zero or false, so a
 * drive that is not ready or refuses access shows blanks instead of throwing. Every property is
 * recomputed on each get, and each brush read creates a new instance. Exact sizes use FormatSize,
 * and the summary line uses FormatCompactSize.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Media;
using Obmerio.Core.Common;
using Obmerio.Wpf.Abstractions.ViewModels;

namespace Obmerio.SystemInfo.Wpf.ViewModels;

public sealed class DiskInfoViewModel : SimpleViewModel<DiskInfoItem>
{
    public string DiskNameDisplay => GetString(() => Model.Name);

    /// <summary>
    /// With no label this is the bare drive name; label "Data" and name "D:\" give "Data (D:\)".
    /// </summary>
    public string SummaryTitleDisplay =>
        string.IsNullOrWhiteSpace(VolumeLabelDisplay)
            ? DiskNameDisplay
            : $"{VolumeLabelDisplay} ({DiskNameDisplay})";

    /// <summary>
    /// Blank parts are filtered out before joining, so a drive with empty format or size text
    /// leaves no stray separators.
    /// </summary>
    public string SummaryDescriptionDisplay => string.Join(
        " • ",
        new[] { DriveTypeDisplay, DriveFormatDisplay, TotalSizeDisplay }
            .Where(value => !string.IsNullOrWhiteSpace(value)));

    public string SummaryFreeSpaceDisplay
    {
        get
        {
            if (!IsReady)
            {
                return L["SystemInfo_DiskSummary_NotReady"];
            }

            return string.Format(
                CultureInfo.CurrentCulture,
                L["SystemInfo_DiskSummary_FreeOfTotal"],
                FormatCompactSize(GetLong(() => Model.TotalFreeSpace)),
                FormatCompactSize(GetLong(() => Model.TotalSize)));
        }
    }

    /// <summary>
    /// Free space is capped at the total and used space floored at zero, which keeps the result
    /// between 0 and 100; a total of zero or less returns 0, so there is no division by zero. With
    /// a total of 500 GB and 125 GB free, this returns 75.
    /// </summary>
    public double UsedPercentage
    {
        get
        {
            if (!IsReady)
            {
                return 0;
            }

            var totalSize = GetLong(() => Model.TotalSize);
            if (totalSize <= 0)
            {
                return 0;
            }

            var freeSpace = Math.Min(GetLong(() => Model.TotalFreeSpace), totalSize);
            var usedSpace = Math.Max(0, totalSize - freeSpace);
            return usedSpace * 100d / totalSize;
        }
    }

    /// <summary>
    /// The brush turns red below 15 percent free. The IsReady check keeps a not-ready drive blue,
    /// even though GetFreePercentage reports 0 for it.
    /// </summary>
    public Brush UsageBrush => IsReady && GetFreePercentage() < 15
        ? new SolidColorBrush(Colors.IndianRed)
        : new SolidColorBrush(Colors.DodgerBlue);

    /// <summary>
    /// Matches the drive name against the root of the system directory, such as "C:\", ignoring
    /// case.
    /// </summary>
    public bool IsSystemDrive => string.Equals(
        Model.Name,
        Path.GetPathRoot(Environment.SystemDirectory),
        StringComparison.OrdinalIgnoreCase);

    /// <summary>
    /// The arms are tested in order, so the system drive gets its glyph whatever its type, and the
    /// "Google" title check applies only to types not matched above it.
    /// </summary>
    public string DiskIconGlyph => DriveTypeDisplay switch
    {
        _ when IsSystemDrive => "🪟",
        "Network" => "🌐",
        "CDRom" => "💿",
        "Removable" => "💾",
        _ when SummaryTitleDisplay.Contains("Google", StringComparison.CurrentCultureIgnoreCase) => "☁️",
        _ => "🖴"
    };

    public string DetailsTitleDisplay =>
        string.Format(CultureInfo.CurrentCulture, "{0} - {1}", L["SystemInfo_DiskDetailsTitle"], SummaryTitleDisplay);

    public string DriveTypeDisplay => GetString(() => Model.DriveType.ToString());

    public string DriveFormatDisplay => GetString(() => Model.DriveFormat);

    public string RootDirectoryDisplay => GetString(() => Model.RootDirectory.FullName);

    public string VolumeLabelDisplay => GetString(() => Model.VolumeLabel);

    public bool IsReady => GetBoolean(() => Model.IsReady);

    public string AvailableFreeSpaceDisplay => GetFormattedSize(() => Model.AvailableFreeSpace);

    public string TotalFreeSpaceDisplay => GetFormattedSize(() => Model.TotalFreeSpace);

    public string TotalSizeDisplay => GetFormattedSize(() => Model.TotalSize);

    private string GetString(Func<string> valueFactory)
    {
        try
        {
            return valueFactory();
        }
        catch (IOException)
        {
            return string.Empty;
        }
        catch (UnauthorizedAccessException)
        {
            return string.Empty;
        }
    }

    private long GetLong(Func<long> valueFactory)
    {
        try
        {
            return valueFactory();
        }
        catch (IOException)
        {
            return 0;
        }
        catch (UnauthorizedAccessException)
        {
            return 0;
        }
    }

    private bool GetBoolean(Func<bool> valueFactory)
    {
        try
        {
            return valueFactory();
        }
        catch (IOException)
        {
            return false;
        }
        catch (UnauthorizedAccessException)
        {
            return false;
        }
    }

    /// <summary>
    /// Checks readiness before reading the size, so a drive that is not ready shows empty text
    /// instead of "0 bytes".
    /// </summary>
    private string GetFormattedSize(Func<long> valueFactory)
    {
        try
        {
            if (!Model.IsReady)
            {
                return string.Empty;
            }

            return FormatSize(valueFactory());
        }
        catch (IOException)
        {
            return string.Empty;
        }
        catch (UnauthorizedAccessException)
        {
            return string.Empty;
        }
    }

    private static string FormatSize(long sizeInBytes)
    {
        // For example, 536870912000 bytes divides three times by 1024 to 500, giving
        // "536,870,912,000 bytes (500.00 GB)" in an English culture.
        var sizeInGigabytes = sizeInBytes / 1024d / 1024d / 1024d;
        return string.Format(CultureInfo.CurrentCulture, "{0:N0} bytes ({1:N2} GB)", sizeInBytes, sizeInGigabytes);
    }

    private static string FormatCompactSize(long sizeInBytes)
    {
        // Zero or a negative size, including the 0 that GetLong returns after a failed read,
        // prints "0 GB".
        if (sizeInBytes <= 0)
        {
            return "0 GB";
        }

        string[] units = ["B", "KB", "MB", "GB", "TB"];
        double value = sizeInBytes;
        var unitIndex = 0;

        // The loop divides by 1024 until the value is below 1024 or the unit reaches TB, so
        // 1610612736 bytes becomes "1.5 GB". Plain bytes stay whole numbers, and every larger unit
        // shows one decimal.
        while (value >= 1024 && unitIndex < units.Length - 1)
        {
            value /= 1024;
            unitIndex++;
        }

        var format = unitIndex == 0 ? "N0" : "N1";
        return string.Format(CultureInfo.CurrentCulture, $"{{0:{format}}} {{1}}", value, units[unitIndex]);
    }

    /// <summary>
    /// Uses the same guards and cap as UsedPercentage but returns the free share. Only UsageBrush
    /// reads it.
    /// </summary>
    private double GetFreePercentage()
    {
        if (!IsReady)
        {
            return 0;
        }

        var totalSize = GetLong(() => Model.TotalSize);
        if (totalSize <= 0)
        {
            return 0;
        }

        var freeSpace = Math.Min(GetLong(() => Model.TotalFreeSpace), totalSize);
        return freeSpace * 100d / totalSize;
    }
}
