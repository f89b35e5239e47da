/*
 * Fingerprints the machine as the uppercase hex SHA-256 of its name, processor count and OS
 * architecture joined by '|', and validates an identifier by recomputing that hash and comparing
 * the two.
 */
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using Obmerio.Protector.Interfaces;

namespace Obmerio.Protector.Utilities;

/// <summary>
///     Portable hardware fingerprint from what every platform exposes: machine name, processor
///     count and architecture.
/// </summary>
public class SimpleHardwareIdentifier : IHardwareIdentifier
{
    public string GetHardwareIdentifier()
    {
        // Upper-casing makes the machine name's letter case irrelevant to the hash.
        var source = string.Join('|',
            Environment.MachineName.ToUpperInvariant(),
            Environment.ProcessorCount,
            RuntimeInformation.OSArchitecture);
        return Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(source)));
    }

    public bool ValidateHardwareIdentifier(string hardwareIdentifier)
    {
        // The comparison is ordinal, so a lowercase copy of a valid identifier does not match.
        return string.Equals(GetHardwareIdentifier(), hardwareIdentifier, StringComparison.Ordinal);
    }
}
