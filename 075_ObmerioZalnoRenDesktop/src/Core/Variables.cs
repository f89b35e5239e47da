/*
 * Application-wide constants: database and backup names and paths, date, number and currency
 * formats, paging, retry, timeout and log-size limits. The path fields are computed once, when the
 * class is first touched, from AppInfo's folders. That first access therefore creates those
 * folders and needs AppInfo already initialized.
 */
using System.IO;

namespace Obmerio.ZalnoRen.Desktop.Core;

public static class Variables
{
    public static readonly string DbFileName = "ZalnoRen.Lite.db";
    public static readonly string DbBackupFolderName = "Backups";
    public static readonly string DbBackupFilePrefix = "ZalnoRen_Lite_Backup_";
    public static readonly string DbFilePath = Path.Combine(AppInfo.Instance.LocalPath, DbFileName);
    public static readonly string DbBackupFolderPath = Path.Combine(AppInfo.Instance.LocalPath, DbBackupFolderName);

    public static readonly string DefaultDateFormat = "yyyy-MM-dd";
    public static readonly string DefaultDateTimeFormat = "yyyy-MM-dd HH:mm:ss";
    public static readonly string DefaultTimeFormat = "HH:mm:ss";

    public static readonly string CurrencySymbol = "₺";
    public static readonly int CurrencyDecimalDigits = 2;
    public static readonly string ThousandSeparator = ".";
    public static readonly string DecimalSeparator = ",";
    /// <summary>
    /// In a .NET format string "," and "." are group and decimal placeholders, rendered with the
    /// formatting culture's separators rather than the two fields above.
    /// </summary>
    public static readonly string DefaultNumberFormat = "#,0.00";

    public static readonly int PageSize = 20;

    public static readonly int MaxRetryCount = 3;
    public static readonly int RetryDelayInMilliseconds = 1000;

    public static readonly TimeSpan DefaultTimeout = TimeSpan.FromSeconds(30);

    public static readonly string DateFormatForFileNames = "yyyyMMdd_HHmmss";

    public static readonly int MaxLogFileSizeInMB = 10;
    /// <summary>
    /// 10 * 1024 * 1024 = 10,485,760 bytes; MaxFileSizeInBytes below works out the same way to
    /// 4,194,304.
    /// </summary>
    public static readonly int MaxLogFileSizeInBytes = MaxLogFileSizeInMB * 1024 * 1024;
    public static readonly string LogFileName = "application.log";
    public static readonly string LogFilePath = Path.Combine(AppInfo.Instance.LocalLogsPath, LogFileName);
    public static readonly int MaxFileSizeInMB = 4;
    public static readonly int MaxFileSizeInBytes = MaxFileSizeInMB * 1024 * 1024;
}
