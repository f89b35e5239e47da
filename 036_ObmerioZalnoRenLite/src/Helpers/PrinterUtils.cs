/*
 * Lists the printers with a readable status and finds the default printer's name. It asks
 * System.Printing's LocalPrintServer first and falls back to System.Drawing's PrinterSettings when
 * that throws a print-system or access exception or finds no printers. The status text joins
 * PrintQueue status flags with an extra offline check read through winspool's GetPrinter at level
 * 2. Printers with the same name, compared case-insensitively, are merged into one entry chosen by
 * a status sort key. Items from the fallback path never carry a status.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Linq;
using System.Printing;
using System.Runtime.InteropServices;

namespace Obmerio.ZalnoRen.Lite.Helpers;

/// <summary>
/// With Name "Laser" and StatusText "Offline", DisplayName is "Laser (Offline)". A null or blank
/// status shows the name alone.
/// </summary>
public sealed class PrinterListItem
{
    public PrinterListItem(string name, string statusText)
    {
        Name = name;
        StatusText = statusText;
    }

    public string Name { get; }
    public string StatusText { get; }
    public string DisplayName => string.IsNullOrWhiteSpace(StatusText) ? Name : $"{Name} ({StatusText})";
}

public static class PrinterUtils
{
    #region interop

    /// <summary>
    /// These flag values are tested against the Attributes and Status fields read from the native
    /// structure in TryIsOfflineFromNativeApi.
    /// </summary>
    [Flags]
    private enum NativePrinterAttributes : uint
    {
        WorkOffline = 0x00000400,
    }

    [Flags]
    private enum NativePrinterStatus : uint
    {
        Offline = 0x00000080,
    }

    /// <summary>
    /// PtrToStructure fills the fields in declaration order, so their order and types must match
    /// the native layout. The string fields stay raw pointers and are never read here.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    private struct NativePrinterInfo2
    {
        public nint pServerName;
        public nint pPrinterName;
        public nint pShareName;
        public nint pPortName;
        public nint pDriverName;
        public nint pComment;
        public nint pLocation;
        public nint pDevMode;
        public nint pSepFile;
        public nint pPrintProcessor;
        public nint pDatatype;
        public nint pParameters;
        public nint pSecurityDescriptor;
        public uint Attributes;
        public uint Priority;
        public uint DefaultPriority;
        public uint StartTime;
        public uint UntilTime;
        public uint Status;
        public uint cJobs;
        public uint AveragePPM;
    }

    /// <summary>
    /// A zero pDefault opens the printer with default access and settings.
    /// </summary>
    [DllImport("winspool.drv", SetLastError = true, CharSet = CharSet.Unicode)]
    private static extern bool OpenPrinter(string pPrinterName, out nint phPrinter, nint pDefault);

    [DllImport("winspool.drv", SetLastError = true)]
    private static extern bool ClosePrinter(nint hPrinter);

    [DllImport("winspool.drv", SetLastError = true)]
    private static extern bool GetPrinter(nint hPrinter, uint level, nint pPrinter, uint cbBuf, out uint pcbNeeded);

    #endregion interop

    /// <summary>
    /// Returns one item per distinct printer name, sorted by name, or the fallback list when
    /// nothing is found or enumeration throws.
    /// </summary>
    public static IReadOnlyList<PrinterListItem> GetAvailablePrinterItems()
    {
        try
        {
            using var printServer = new LocalPrintServer();
            // GetPrintQueues enumerates both local queues and connected network queues. For
            // duplicates, the item with the lowest sort key wins: Offline 0, other statuses 1,
            // Ready 2, no status 3. So "Laser" Ready and "laser" Offline collapse to the Offline
            // item, which keeps its own casing.
            var printers = printServer
                .GetPrintQueues(new[] {
                    EnumeratedPrintQueueTypes.Local,
                    EnumeratedPrintQueueTypes.Connections
                })
                .Select(queue =>
                {
                    // Each queue is disposed as soon as its item is built. The item keeps only
                    // strings, so nothing refers to the disposed queue.
                    using (queue)
                    {
                        return CreatePrinterListItem(queue);
                    }
                })
                .GroupBy(i => i.Name, StringComparer.OrdinalIgnoreCase)
                // aynı isim birden fazla gelirse (ör: bağlantılı + local), offline olanı seçmeye çalış
                .Select(g => g.OrderBy(i => GetPrinterStatusSortKey(i.StatusText)).First())
                .OrderBy(i => i.Name)
                .ToList();

            // An empty result from the print server is treated like a failure, and the fallback is
            // asked instead.
            if (printers.Count > 0)
                return printers;

            return GetAvailablePrinterItemsFallback();
        }
        catch (PrintSystemException)
        {
            // Only these two exception types switch to the fallback; any other exception
            // propagates to the caller.
            return GetAvailablePrinterItemsFallback();
        }
        catch (UnauthorizedAccessException)
        {
            return GetAvailablePrinterItemsFallback();
        }
    }

    /// <summary>
    /// The declared return type is non-nullable, but the fallback can return null when no default
    /// printer name is available.
    /// </summary>
    public static string GetDefaultPrinterName()
    {
        try
        {
            using var printServer = new LocalPrintServer();
            var name = printServer.DefaultPrintQueue?.Name;
            if (!string.IsNullOrWhiteSpace(name))
                return name;

            return GetDefaultPrinterNameFallback();
        }
        catch (PrintSystemException)
        {
            return GetDefaultPrinterNameFallback();
        }
        catch (UnauthorizedAccessException)
        {
            return GetDefaultPrinterNameFallback();
        }
    }

    /// <summary>
    /// Refresh reloads the queue's cached properties before the status is read. On failure the item
    /// gets a null status, which the sort key ranks last (3).
    /// </summary>
    private static PrinterListItem CreatePrinterListItem(PrintQueue queue)
    {
        try
        {
            queue.Refresh();
            return new PrinterListItem(queue.Name, GetPrinterStatusText(queue));
        }
        catch (PrintSystemException)
        {
            return new PrinterListItem(queue.Name, null);
        }
        catch (UnauthorizedAccessException)
        {
            return new PrinterListItem(queue.Name, null);
        }
    }

    /// <summary>
    /// Yazıcı durumunu okunabilir metin haline getirir.
    /// </summary>
    /// <param name="queue">Yazıcı kuyruğu (print queue).</param>
    /// <returns>Durum metni. Hazırsa <c>Ready</c>, aksi halde bayraklara göre <c>Offline</c>, <c>Error</c> vb. içerebilir; örn. <c>Offline, Error</c>.</returns>
    private static string GetPrinterStatusText(PrintQueue queue)
    {
        // The || chain short-circuits, so the native call runs only when the queue reports neither
        // IsOffline nor the Offline flag.
        var status = queue.QueueStatus;
        var isOffline = queue.IsOffline || status.HasFlag(PrintQueueStatus.Offline) || TryIsOfflineFromNativeApi(queue.Name);

        // None means no status flags are set. The result is then "Ready" unless one of the offline
        // checks found the printer offline.
        if (status == PrintQueueStatus.None)
        {
            // Print queue status can be "ready" while physical printer is offline.
            // Prefer explicit offline state from API when available.
            return isOffline ? "Offline" : "Ready";
        }

        // Labels are added in this fixed order with Offline first, so Paused plus Error on an
        // online printer gives "Paused, Error".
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

        // If only unlisted flags are set, such as Printing, parts is empty and the enum's own name
        // text is returned, here "Printing".
        return parts.Count > 0 ? string.Join(", ", parts) : status.ToString();
    }

    /// <summary>
    /// Any failure, including an exception from the native calls, counts as not offline, so this
    /// check can only add an Offline label and never removes one.
    /// </summary>
    private static bool TryIsOfflineFromNativeApi(string printerName)
    {
        try
        {
            if (!TryGetNativePrinterInfo2(printerName, out var info))
                return false;

            // The printer counts as offline if either the Offline status bit or the WorkOffline
            // attribute bit is set.
            var statusOffline = (info.Status & (uint)NativePrinterStatus.Offline) != 0;
            var attrOffline = (info.Attributes & (uint)NativePrinterAttributes.WorkOffline) != 0;

            return statusOffline || attrOffline;
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// Uses the usual two-call pattern: the first GetPrinter call with no buffer only reports the
    /// size needed, then a buffer of that size is allocated and filled by the second call. The
    /// buffer and the printer handle are both released in finally blocks, in reverse order.
    /// </summary>
    private static bool TryGetNativePrinterInfo2(string printerName, out NativePrinterInfo2 info)
    {
        info = default;

        if (string.IsNullOrWhiteSpace(printerName))
            return false;

        if (!OpenPrinter(printerName, out var hPrinter, nint.Zero))
            return false;

        try
        {
            // level 2 = PRINTER_INFO_2
            GetPrinter(hPrinter, 2, nint.Zero, 0, out var needed);
            // A size of zero means the first call could not report a size, so there is nothing to
            // read.
            if (needed == 0)
                return false;

            var buffer = Marshal.AllocHGlobal((int)needed);
            try
            {
                if (!GetPrinter(hPrinter, 2, buffer, needed, out _))
                    return false;

                // The structure is copied out of the buffer, but its pointer fields still point
                // into that buffer, which is freed just below. Only the numeric fields may be used
                // after this returns.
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
            ClosePrinter(hPrinter);
        }
    }

    /// <summary>
    /// The keys rank statuses for picking among duplicate names, with lower keys chosen first. Any
    /// text containing "Offline", such as "Offline, Error", gives 0. Exactly "Ready" gives 2, other
    /// text gives 1, and blank gives 3.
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

    /// <summary>
    /// Drops blank names, removes case-insensitive duplicates and sorts the rest. A Win32Exception
    /// or PlatformNotSupportedException gives an empty list instead of an exception.
    /// </summary>
    private static IReadOnlyList<PrinterListItem> GetAvailablePrinterItemsFallback()
    {
        try
        {
            return PrinterSettings.InstalledPrinters
                .Cast<string>()
                .Where(p => !string.IsNullOrWhiteSpace(p))
                .Distinct(StringComparer.OrdinalIgnoreCase)
                .OrderBy(p => p)
                .Select(p => new PrinterListItem(p, null))
                .ToList();
        }
        catch (Win32Exception)
        {
            return Array.Empty<PrinterListItem>();
        }
        catch (PlatformNotSupportedException)
        {
            return Array.Empty<PrinterListItem>();
        }
    }

    private static string? GetDefaultPrinterNameFallback()
    {
        try
        {
            // A new PrinterSettings starts with the system default printer's name. A blank name is
            // turned into null.
            var name = new PrinterSettings().PrinterName;
            return string.IsNullOrWhiteSpace(name) ? null : name;
        }
        catch (Win32Exception)
        {
            return null;
        }
        catch (PlatformNotSupportedException)
        {
            return null;
        }
    }
}
