/*
 * Builds a machine fingerprint on Windows from the processor ID, the baseboard serial number (both
 * read through WMI) and the registry MachineGuid. Whichever of these values are non-blank become
 * labelled segments, which are joined, hashed with SHA-256 and encoded in base 36. The result is
 * computed once per process by a lazy static and reused by both lookup and comparison. Off
 * Windows, or when none of the values could be read, SimpleHardwareIdentifier supplies the
 * identifier instead.
 */
using System.Linq;
using System.Management;
using System.Numerics;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;
using Obmerio.Protector.Interfaces;

namespace Obmerio.Protector.Utilities;

/// <summary>
///     Default <see cref="IHardwareIdentifier" /> implementation that builds a hardware fingerprint
///     from CPU, motherboard, and Windows machine identifiers.
/// </summary>
public partial class DefaultHardwareIdentifier : IHardwareIdentifier
{
    private const string Base36Alphabet = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
    /// <summary>
    /// Lazy with default settings is thread-safe, so concurrent first callers still run
    /// CreateHardwareIdentifier only once.
    /// </summary>
    private static readonly Lazy<string> CachedHardwareIdentifier = new(CreateHardwareIdentifier);

    /// <summary>
    ///     Gets the current machine hardware identifier.
    /// </summary>
    /// <returns>A deterministic hardware fingerprint string for the current machine.</returns>
    public string GetHardwareIdentifier()
    {
        return CachedHardwareIdentifier.Value;
    }

    /// <summary>
    ///     Determines whether a hardware identifier matches the current machine's hardware identifier.
    /// </summary>
    /// <param name="hardwareIdentifier">The hardware identifier to validate.</param>
    /// <returns><c>true</c> if the provided identifier matches the current machine's identifier; otherwise, <c>false</c>.</returns>
    public bool ValidateHardwareIdentifier(string hardwareIdentifier)
    {
        // Ordinal comparison is case-sensitive, so a lowercase copy of the uppercase base-36
        // identifier does not match.
        return string.Equals(GetHardwareIdentifier(), hardwareIdentifier, StringComparison.Ordinal);
    }

    private static string CreateHardwareIdentifier()
    {
        if (!OperatingSystem.IsWindows()) return new SimpleHardwareIdentifier().GetHardwareIdentifier();

        var hardwareInfo = GetWindowsHardwareData();
        // Labels keep values apart after blanks are dropped; with no board serial the hash source
        // is "cpu:X|machine:Y".
        var segments = new[]
        {
            ("cpu", hardwareInfo.CpuId),
            ("board", hardwareInfo.BaseBoardSerialNumber),
            ("machine", hardwareInfo.MachineGuid)
        }
            .Where(x => !string.IsNullOrWhiteSpace(x.Item2))
            .Select(x => x.Item1 + ":" + NormalizeHardwareValue(x.Item2!))
            .ToArray();

        if (segments.Length == 0) return new SimpleHardwareIdentifier().GetHardwareIdentifier();

        var hashSource = string.Join('|', segments);
        var hashBytes = SHA256.HashData(Encoding.UTF8.GetBytes(hashSource));
        return ToBase36String(hashBytes);
    }

    private static string ToBase36String(byte[] value)
    {
        if (value == null || value.Length == 0) return "0";

        // The bytes are read as unsigned and big-endian, so the number is never negative and the
        // first hash byte is the most significant.
        var number = new BigInteger(value, true, true);
        if (number.IsZero) return "0";

        // A 32-byte hash is below 2^256, which is about 36^49.5, so at most 50 digits are needed
        // and 64 chars always suffice.
        Span<char> buffer = stackalloc char[64];
        var index = buffer.Length;

        while (number > 0)
        {
            // Digits come out least significant first and are written backwards from the end; for
            // example 37 gives remainder 1, then 1, producing "11". Leading zero bytes add no
            // digits, so the identifier's length varies.
            number = BigInteger.DivRem(number, 36, out var remainder);
            buffer[--index] = Base36Alphabet[(int)remainder];
        }

        return new string(buffer[index..]);
    }

    private static WindowsHardwareData GetWindowsHardwareData()
    {
        try
        {
            return new WindowsHardwareData
            {
                CpuId = GetWmiPropertyValue("SELECT ProcessorId FROM Win32_Processor", "ProcessorId"),
                BaseBoardSerialNumber = GetWmiPropertyValue(
                    "SELECT SerialNumber FROM Win32_BaseBoard",
                    "SerialNumber"),
                MachineGuid = GetMachineGuid()
            };
        }
        catch
        {
            // A failure here drops all three values, including MachineGuid, so the caller falls
            // back to SimpleHardwareIdentifier.
            return new WindowsHardwareData();
        }
    }

    private static string? GetMachineGuid()
    {
        try
        {
            // The 64-bit view is tried first so that a 32-bit process is not redirected to the
            // WOW6432Node copy; the 32-bit view is only the fallback.
            using var baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
            using var cryptographyKey = baseKey.OpenSubKey(@"SOFTWARE\Microsoft\Cryptography");
            var machineGuid = cryptographyKey?.GetValue("MachineGuid")?.ToString();
            if (!string.IsNullOrWhiteSpace(machineGuid)) return machineGuid;

            using var fallbackBaseKey =
                RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
            using var fallbackCryptographyKey = fallbackBaseKey.OpenSubKey(@"SOFTWARE\Microsoft\Cryptography");
            var fallbackMachineGuid = fallbackCryptographyKey?.GetValue("MachineGuid")?.ToString();
            return string.IsNullOrWhiteSpace(fallbackMachineGuid) ? null : fallbackMachineGuid;
        }
        catch
        {
            return null;
        }
    }

    private static string NormalizeHardwareValue(string value)
    {
        // All whitespace is stripped and letters are uppercased, so " ab c " becomes "ABC" and
        // formatting differences do not change the hash.
        return new string(value.Where(c => !char.IsWhiteSpace(c)).ToArray()).ToUpperInvariant();
    }

    private sealed class WindowsHardwareData
    {
        public string? CpuId { get; init; }

        public string? BaseBoardSerialNumber { get; init; }

        public string? MachineGuid { get; init; }
    }
}
