/*
 * Lists printers with a readable status and finds the default printer name. It asks the
 * System.Printing local print server first and falls back to
 * System.Drawing.Printing.PrinterSettings when the server returns nothing or throws a print system
 * or access error. Each queue's status text comes from its QueueStatus flags plus an offline check
 * through winspool OpenPrinter/GetPrinter. Duplicate names are merged by a status sort key, and
 * caught errors are written to debug output.
 */
using System.Printing;
using System.Runtime.InteropServices;

namespace Obmerio.Wpf.Abstractions.Helpers;

public static class PrinterUtils
{
    public static IReadOnlyList<PrinterListItem> GetAvailablePrinterItems()
    {
        try
        {
            // ToList runs inside this using block, so every queue is read before the server is
            // disposed. A lazy query returned from here would enumerate a disposed server.
            using var server = new LocalPrintServer();
            var items = server
                .GetPrintQueues([
                    EnumeratedPrintQueueTypes.Local,
                    EnumeratedPrintQueueTypes.Connections
                ])
                .Select(queue =>
                {
                    // Each queue is disposed as soon as its name and status have been copied into
                    // the item.
                    using (queue)
                    {
                        return CreatePrinterListItem(queue);
                    }
                })
                .GroupBy(i => i.Name, StringComparer.OrdinalIgnoreCase)
                .Select(g => g.OrderBy(i => GetPrinterStatusSortKey(i.StatusText)).First())
                .OrderBy(i => i.Name)
                .ToList();

            // An empty result also leads to the fallback, not only an exception.
            return items.Count > 0 ? items : GetAvailablePrinterItemsFallback();
        }
        catch (PrintSystemException ex)
        {
            System.Diagnostics.Debug.WriteLine(ex);
            return GetAvailablePrinterItemsFallback();
        }
        catch (UnauthorizedAccessException ex)
        {
            System.Diagnostics.Debug.WriteLine(ex);
            return GetAvailablePrinterItemsFallback();
        }
    }

    public static string? GetDefaultPrinterName()
    {
        try
        {
            using var server = new LocalPrintServer();
            // A missing or blank default queue name falls back to PrinterSettings.
            var name = server.DefaultPrintQueue?.Name;
            return string.IsNullOrWhiteSpace(name) ? GetDefaultPrinterNameFallback() : name;
        }
        catch (PrintSystemException ex)
        {
            System.Diagnostics.Debug.WriteLine(ex);
            return GetDefaultPrinterNameFallback();
        }
        catch (UnauthorizedAccessException ex)
        {
            System.Diagnostics.Debug.WriteLine(ex);
            return GetDefaultPrinterNameFallback();
        }
    }

    private static PrinterListItem CreatePrinterListItem(PrintQueue queue)
    {
        try
        {
            // Refresh loads the current status before it is read. On failure the item keeps its
            // name with a null status, which sorts last within a duplicate group.
            queue.Refresh();
            return new PrinterListItem(queue.Name, GetPrinterStatusText(queue));
        }
        catch (PrintSystemException ex)
        {
            System.Diagnostics.Debug.WriteLine(ex);
            return new PrinterListItem(queue.Name, null);
        }
        catch (UnauthorizedAccessException ex)
        {
            System.Diagnostics.Debug.WriteLine(ex);
            return new PrinterListItem(queue.Name, null);
        }
    }

    private static string GetPrinterStatusText(PrintQueue queue)
    {
        var status = queue.QueueStatus;
        var rawStatus = status;
        // Three sources are checked, and any one of them marks the queue offline.
        var isOffline =
            queue.IsOffline ||
            status.HasFlag(PrintQueueStatus.Offline) ||
            TryIsOfflineFromNativeApi(queue.Name);

        // A queue with no flags reads as Ready unless an offline check reported offline.
        if (status == PrintQueueStatus.None)
        {
            return isOffline ? "Offline" : "Ready";
        }
        
        // Flags are listed in this fixed order, with Offline first. For example, Paused plus
        // PaperOut on an online queue gives "Paused, PaperOut".
        var parts = new List<string>();
        if (isOffline) parts.Add("Offline");
        if (status.HasFlag(PrintQueueStatus.Paused)) parts.Add("Paused");
        if (status.HasFlag(PrintQueueStatus.Error)) parts.Add("Error");
        if (status.HasFlag(PrintQueueStatus.PaperOut)) parts.Add("PaperOut");
        if (status.HasFlag(PrintQueueStatus.PaperJam)) parts.Add("PaperJam");
        if (status.HasFlag(PrintQueueStatus.NoToner)) parts.Add("NoToner");
        if (status.HasFlag(PrintQueueStatus.DoorOpen)) parts.Add("DoorOpen");
        if (status.HasFlag(PrintQueueStatus.NotAvailable)) parts.Add("NotAvailable");
        if (status.HasFlag(PrintQueueStatus.Busy)) parts.Add("Busy");
        if (status.HasFlag(PrintQueueStatus.Initializing)) parts.Add("Initializing");
        if (status.HasFlag(PrintQueueStatus.IOActive)) parts.Add("IOActive");
        if (status.HasFlag(PrintQueueStatus.OutputBinFull)) parts.Add("OutputBinFull");
        if (status.HasFlag(PrintQueueStatus.UserIntervention)) parts.Add("UserIntervention");
        if (status.HasFlag(PrintQueueStatus.Waiting)) parts.Add("Waiting");
        if (status.HasFlag(PrintQueueStatus.Processing)) parts.Add("Processing");

        // Flags not named above leave the list empty; a queue reporting only TonerLow, for
        // example, gets the enum's own text "TonerLow".
        return parts.Count == 0 ? rawStatus.ToString() : string.Join(", ", parts);
    }

    /// <summary>
    /// OpenPrinter returns a handle that ClosePrinter must release.
    /// </summary>
    [DllImport("winspool.drv", SetLastError = true, CharSet = CharSet.Unicode)]
    private static extern bool OpenPrinter(string pPrinterName, out IntPtr phPrinter, IntPtr pDefault);

    [DllImport("winspool.drv", SetLastError = true)]
    private static extern bool ClosePrinter(IntPtr hPrinter);

    [DllImport("winspool.drv", SetLastError = true)]
    private static extern bool GetPrinter(IntPtr hPrinter, uint level, IntPtr pPrinter, uint cbBuf, out uint pcbNeeded);

    /// <summary>
    /// Mirrors the PRINTER_INFO_2 layout. Field order and types must match so PtrToStructure reads
    /// Status and Attributes at the right offsets. The string fields stay IntPtr and point into the
    /// native buffer, which is freed after the copy, so only the numeric fields are read.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    private struct NativePrinterInfo2
    {
        public IntPtr pServerName;
        public IntPtr pPrinterName;
        public IntPtr pShareName;
        public IntPtr pPortName;
        public IntPtr pDriverName;
        public IntPtr pComment;
        public IntPtr pLocation;
        public IntPtr pDevMode;
        public IntPtr pSepFile;
        public IntPtr pPrintProcessor;
        public IntPtr pDatatype;
        public IntPtr pParameters;
        public IntPtr pSecurityDescriptor;
        public uint Attributes;
        public uint Priority;
        public uint DefaultPriority;
        public uint StartTime;
        public uint UntilTime;
        public uint Status;
        public uint cJobs;
        public uint AveragePPM;
    }
    
    [Flags]
    private enum NativePrinterStatus : uint
    {
        /// <summary>
        /// The winspool status bit for a printer that is offline.
        /// </summary>
        Offline = 0x00000080
    }

    [Flags]
    private enum NativePrinterAttributes : uint
    {
        /// <summary>
        /// The winspool attribute bit for a printer set to work offline.
        /// </summary>
        WorkOffline = 0x00000400
    }

    private static bool TryIsOfflineFromNativeApi(string printerName)
    {
        try
        {
            if (!TryGetNativePrinterInfo2(printerName, out var info))
                return false;

            var offlineByStatus = (info.Status & (uint)NativePrinterStatus.Offline) != 0;
            var offlineByAttribute = (info.Attributes & (uint)NativePrinterAttributes.WorkOffline) != 0;
            return offlineByStatus || offlineByAttribute;
        }
        catch
        {
            // Any failure reads as not offline, so the native check never stops the listing.
            return false;
        }
    }

    private static bool TryGetNativePrinterInfo2(string printerName, out NativePrinterInfo2 info)
    {
        info = default;
        // A blank name returns false without opening a handle.
        if (string.IsNullOrWhiteSpace(printerName))
            return false;

        if (!OpenPrinter(printerName, out var printerHandle, IntPtr.Zero))
            return false;

        try
        {
            // The first call passes no buffer, only to learn the size needed. Its failure is
            // expected and ignored; a size of zero means there is nothing to read.
            _ = GetPrinter(printerHandle, 2, IntPtr.Zero, 0, out var bytesNeeded);
            if (bytesNeeded == 0)
                return false;

            var buffer = Marshal.AllocHGlobal((int)bytesNeeded);
            try
            {
                // The second call fills the buffer. The struct is copied out before the inner
                // finally frees the memory, and the outer finally closes the handle after any
                // successful open.
                if (!GetPrinter(printerHandle, 2, buffer, bytesNeeded, out _))
                    return false;

                info = Marshal.PtrToStructure<NativePrinterInfo2>(buffer);
                return true;
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
        }
        finally
        {
            _ = ClosePrinter(printerHandle);
        }
    }

    /// <summary>
    /// Examples: "Offline, Paused" gives 0, "Paused" gives 1, "Ready" gives 2, and null or blank
    /// gives 3.
    /// </summary>
    private static int GetPrinterStatusSortKey(string? statusText)
    {
        if (string.IsNullOrWhiteSpace(statusText))
            return 3;

        if (statusText.Contains("Offline", StringComparison.OrdinalIgnoreCase))
            return 0;

        if (string.Equals(statusText, "Ready", StringComparison.OrdinalIgnoreCase))
            return 2;

        return 1;
    }

    private static IReadOnlyList<PrinterListItem> GetAvailablePrinterItemsFallback()
    {
        try
        {
            // Fallback entries carry names only, with no status. Blank names are dropped and
            // duplicates are removed without regard to case.
            return System.Drawing.Printing.PrinterSettings.InstalledPrinters
                .Cast<string>()
                .Where(p => !string.IsNullOrWhiteSpace(p))
                .Distinct(StringComparer.OrdinalIgnoreCase)
                .OrderBy(p => p)
                .Select(p => new PrinterListItem(p, null))
                .ToList();
        }
        catch (System.ComponentModel.Win32Exception ex)
        {
            // A Win32 error, or a platform without this printing support, gives an empty list
            // instead of an exception.
            System.Diagnostics.Debug.WriteLine(ex);
            return [];
        }
        catch (PlatformNotSupportedException)
        {
            return [];
        }
    }

    private static string? GetDefaultPrinterNameFallback()
    {
        try
        {
            // A new PrinterSettings starts on the system default printer; a blank name becomes
            // null.
            var printerName = new System.Drawing.Printing.PrinterSettings().PrinterName;
            return string.IsNullOrWhiteSpace(printerName) ? null : printerName;
        }
        catch (System.ComponentModel.Win32Exception ex)
        {
            System.Diagnostics.Debug.WriteLine(ex);
            return null;
        }
        catch (PlatformNotSupportedException)
        {
            return null;
        }
    }
}
