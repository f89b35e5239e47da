/*
 * Builds a per-machine identifier once per process by reading the CPU id and baseboard serial
 * through WMI and the MachineGuid from the registry, keeping the non-blank ones, normalizing and
 * tagging them, hashing with SHA-256 and writing the hash in base 36. The value lives in a static
 * Lazy, so every instance shares it and validation is an ordinal string comparison against it. On
 * non-Windows systems, or when no property could be read, SimpleHardwareIdentifier supplies the
 * value. Read failures are caught at each level and become missing properties rather than
 * exceptions.
 */
using System.Linq;
using System.Management;
using System.Numerics;
using System.Runtime.Versioning;
using System.Security.Cryptography;
using System.Text;
using Obmerio.Protector.Interfaces;
using Obmerio.Protector.Utilities;

namespace Obmerio.Protector.Wpf.Utilities;

/// <summary>
/// Produces a stable WPF-specific hardware identifier.
/// </summary>
public class WindowsHardwareIdentifier : IHardwareIdentifier
{
    private const string Base36Alphabet = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";

    /// <inheritdoc />
    public string GetHardwareIdentifier() => CachedHardwareIdentifier.Value;

    /// <inheritdoc />
    public bool ValidateHardwareIdentifier(string hardwareIdentifier) =>
        string.Equals(GetHardwareIdentifier(), hardwareIdentifier, StringComparison.Ordinal);

    private static string CreateHardwareIdentifier()
    {
        if (!OperatingSystem.IsWindows())
        {
            return new SimpleHardwareIdentifier().GetHardwareIdentifier();
        }

        var windowsHardwareData = GetWindowsHardwareData();

        // Blank sources are dropped, so the identifier changes if a source later becomes readable
        // or unreadable; a board serial " ab 12 " becomes "board:AB12".
        var normalizedProperties = new[]
            {
                ("cpu", windowsHardwareData.CpuId),
                ("board", windowsHardwareData.BaseBoardSerialNumber),
                ("machine", windowsHardwareData.MachineGuid)
            }
            .Where(x => !string.IsNullOrWhiteSpace(x.Item2))
            .Select(x => $"{x.Item1}:{NormalizeHardwareValue(x.Item2!)}")
            .ToArray();

        if (normalizedProperties.Length == 0)
        {
            return new SimpleHardwareIdentifier().GetHardwareIdentifier();
        }

        // Parts keep the fixed cpu, board, machine order, e.g. "cpu:X|machine:Y" when the board
        // serial is missing.
        var hardwareData = string.Join("|", normalizedProperties);
        var hash = SHA256.HashData(Encoding.UTF8.GetBytes(hardwareData));

        return ToBase36String(hash);
    }

    private static string ToBase36String(byte[] value)
    {
        if (value is null || value.Length == 0)
        {
            return "0";
        }

        // BigInteger expects little-endian bytes by default. Force unsigned interpretation.
        var n = new BigInteger(value, isUnsigned: true, isBigEndian: true);

        if (n.IsZero)
        {
            return "0";
        }

        // A 32-byte hash is below 2^256, which is less than 36^50, so it needs at most 50 digits;
        // no padding is added, so the length can vary.
        Span<char> buffer = stackalloc char[64]; // SHA256 -> 32 bytes => Base36 length ~50
        var pos = buffer.Length;

        // Digits come out least significant first and fill the buffer from its end; for 71, DivRem
        // gives quotient 1 remainder 35 ('Z'), then 0 remainder 1 ('1'), giving "1Z".
        while (n > 0)
        {
            n = BigInteger.DivRem(n, Base36Alphabet.Length, out var rem);
            buffer[--pos] = Base36Alphabet[(int)rem];
        }

        return new string(buffer[pos..]);
    }

    [SupportedOSPlatform("windows")]
    private static WindowsHardwareData GetWindowsHardwareData()
    {
        // Any exception here yields all-null data, which sends the caller to the
        // SimpleHardwareIdentifier fallback.
        try
        {
            return new WindowsHardwareData
            {
                CpuId = GetWmiPropertyValue("SELECT ProcessorId FROM Win32_Processor", "ProcessorId"),
                BaseBoardSerialNumber =
                    GetWmiPropertyValue("SELECT SerialNumber FROM Win32_BaseBoard", "SerialNumber"),
                MachineGuid = GetMachineGuid()
            };
        }
        catch
        {
            return new WindowsHardwareData();
        }
    }

    [SupportedOSPlatform("windows")]
    private static string? GetMachineGuid()
    {
        try
        {
            // The 64-bit view is read first so a 32-bit process is not redirected; the 32-bit view
            // is only tried when that value is blank.
            using var baseKey64 =
                Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine,
                    Microsoft.Win32.RegistryView.Registry64);
            var value64 = baseKey64.OpenSubKey(@"SOFTWARE\Microsoft\Cryptography")?.GetValue("MachineGuid")
                ?.ToString();

            if (!string.IsNullOrWhiteSpace(value64))
            {
                return value64;
            }

            var baseKey32 =
                Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine,
                    Microsoft.Win32.RegistryView.Registry32);
            try
            {
                var value32 = baseKey32.OpenSubKey(@"SOFTWARE\Microsoft\Cryptography")?.GetValue("MachineGuid")
                    ?.ToString();
                return string.IsNullOrWhiteSpace(value32) ? null : value32;
            }
            finally
            {
                baseKey32?.Dispose();
            }
        }
        catch
        {
            return null;
        }
    }

    [SupportedOSPlatform("windows")]
    private static string? GetWmiPropertyValue(string query, string propertyName)
    {
        try
        {
            using var searcher = new ManagementObjectSearcher("root\\CIMV2", query);
            // The first instance with a non-blank value wins, e.g. the first processor on a
            // multi-socket machine.
            foreach (var item in searcher.Get().Cast<ManagementObject>())
            {
                var value = item[propertyName]?.ToString();
                if (!string.IsNullOrWhiteSpace(value))
                {
                    return value;
                }
            }
        }
        catch
        {
            // ignored - fallback will be applied by the caller
        }

        return null;
    }

    /// <summary>
    /// Removes every whitespace character and uppercases with invariant culture, so spacing and
    /// case differences give the same hash input.
    /// </summary>
    private static string NormalizeHardwareValue(string value) =>
        new string(value.Where(c => !char.IsWhiteSpace(c)).ToArray()).ToUpperInvariant();

    private sealed class WindowsHardwareData
    {
        public string? CpuId { get; init; }
        public string? BaseBoardSerialNumber { get; init; }
        public string? MachineGuid { get; init; }
    }

    /// <summary>
    /// The default Lazy mode runs CreateHardwareIdentifier at most once even when several threads
    /// ask at the same time.
    /// </summary>
    private static readonly Lazy<string> CachedHardwareIdentifier = new(CreateHardwareIdentifier);
}
