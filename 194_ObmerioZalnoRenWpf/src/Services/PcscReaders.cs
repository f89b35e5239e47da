using System.Runtime.InteropServices;

namespace Obmerio.ZalnoRen.Wpf.Services;

/// <summary>
/// The smart card readers PC/SC (winscard) knows, by name. No PC/SC service or no reader gives an
/// empty list.
/// </summary>
public static class PcscReaders
{
    private const uint ScopeUser = 0;
    private const int Success = 0;

    [DllImport("winscard.dll")]
    private static extern int SCardEstablishContext(uint scope, IntPtr reserved1, IntPtr reserved2, out IntPtr context);

    [DllImport("winscard.dll", EntryPoint = "SCardListReadersW", CharSet = CharSet.Unicode)]
    private static extern int SCardListReaders(IntPtr context, string? groups, char[]? readers, ref int length);

    [DllImport("winscard.dll")]
    private static extern int SCardReleaseContext(IntPtr context);

    public static IReadOnlyList<string> GetNames()
    {
        if (SCardEstablishContext(ScopeUser, IntPtr.Zero, IntPtr.Zero, out var context) != Success) return [];
        try
        {
            // First call asks the length, the second fills a list of names each ended by \0.
            int length = 0;
            if (SCardListReaders(context, null, null, ref length) != Success || length == 0) return [];
            var buffer = new char[length];
            if (SCardListReaders(context, null, buffer, ref length) != Success) return [];
            return new string(buffer, 0, length).Split('\0', StringSplitOptions.RemoveEmptyEntries);
        }
        finally
        {
            SCardReleaseContext(context);
        }
    }
}
