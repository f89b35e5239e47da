/*
 * Application-wide constants: database and backup file names and paths, date, time and number
 * formats, paging, retry and timeout settings, and log and file size limits. Path values are built
 * from AppInfo.Instance folders when the class is first initialized, so they stay fixed for the
 * rest of the process.
 */
using System;
using System.IO;

namespace Obmerio.ZalnoRen.Lite.Core
{
    public static class Variables
    {
        public static readonly string DbFileName = "ZalnoRen.Lite.db";
        public static readonly string DbBackupFolderName = "Backups";
        public static readonly string DbBackupFilePrefix = "ZalnoRen_Lite_Backup_";
        /// <summary>
        /// Static initializers run in declaration order, so DbFileName must stay above this line;
        /// otherwise it would still be null when combined here.
        /// </summary>
        public static readonly string DbFilePath = Path.Combine(AppInfo.Instance.LocalPath, DbFileName);
        public static readonly string DbBackupFolderPath = Path.Combine(AppInfo.Instance.LocalPath, DbBackupFolderName);


        public static readonly string DefaultDateFormat = "yyyy-MM-dd";
        public static readonly string DefaultDateTimeFormat = "yyyy-MM-dd HH:mm:ss";
        public static readonly string DefaultTimeFormat = "HH:mm:ss";
        public static readonly string CurrencySymbol = "₺";
        public static readonly int CurrencyDecimalDigits = 2;
        /// <summary>
        /// Uses a dot for thousands and a comma for decimals, the reverse of the invariant culture.
        /// </summary>
        public static readonly string ThousandSeparator = ".";
        public static readonly string DecimalSeparator = ",";
        public static readonly string DefaultNumberFormat = "#,0.00";

        public static readonly int PageSize = 20;
        public static readonly int MaxRetryCount = 3;
        public static readonly int RetryDelayInMilliseconds = 1000;

        public static readonly TimeSpan DefaultTimeout = TimeSpan.FromSeconds(30);

        public static readonly string DateFormatForFileNames = "yyyyMMdd_HHmmss";


        public static readonly int MaxLogFileSizeInMB = 10;
        /// <summary>
        /// 10 × 1024 × 1024 = 10,485,760 bytes. Like the paths, this depends on MaxLogFileSizeInMB
        /// being declared above it.
        /// </summary>
        public static readonly int MaxLogFileSizeInBytes = MaxLogFileSizeInMB * 1024 * 1024;
        public static readonly string LogFileName = "application.log";
        /// <summary>
        /// Uses the logs folder from AppInfo rather than the database folder used above.
        /// </summary>
        public static readonly string LogFilePath = Path.Combine(AppInfo.Instance.LocalLogsPath, LogFileName);



        public static readonly int MaxFileSizeInMB = 4;
        /// <summary>
        /// 4 × 1024 × 1024 = 4,194,304 bytes.
        /// </summary>
        public static readonly int MaxFileSizeInBytes = MaxFileSizeInMB * 1024 * 1024;


    }
}
