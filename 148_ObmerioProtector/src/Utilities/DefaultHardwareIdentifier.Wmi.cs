using System.Management;

namespace Obmerio.Protector.Utilities;

public partial class DefaultHardwareIdentifier
{
    private static string? GetWmiPropertyValue(string query, string propertyName)
    {
        try
        {
            using var searcher = new ManagementObjectSearcher("root\\CIMV2", query);
            // The first non-blank value of any instance is used.
            foreach (var item in searcher.Get().Cast<ManagementObject>())
            {
                var value = item[propertyName]?.ToString();
                if (!string.IsNullOrWhiteSpace(value)) return value;
            }
        }
        catch
        {
            // The caller leaves this source out of the fingerprint.
        }

        return null;
    }
}
