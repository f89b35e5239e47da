/*
 * Presents a NetworkInterfaceItem as display text, a brush and a glyph for an Ethernet card and
 * its details dialog. The model's OperationalStatus is a string, compared with member names of
 * System.Net.NetworkInformation.OperationalStatus through nameof, so connection state, status
 * text, detail text and brush all depend on those exact spellings. Any other string maps to the
 * Unknown texts and an orange brush. Text comes from the localizer L, and every property is
 * recomputed on each read.
 */
using System.Globalization;
using System.Linq;
using System.Windows.Media;
using Obmerio.Core.Common;
using Obmerio.Wpf.Abstractions.ViewModels;

namespace Obmerio.SystemInfo.Wpf.ViewModels;

public sealed class EthernetInfoViewModel : SimpleViewModel<NetworkInterfaceItem>
{
    public string NameDisplay => Model.Name;

    public string DescriptionDisplay => Model.Description;

    public string InterfaceTypeDisplay => Model.NetworkInterfaceType.ToString();

    public string OperationalStatusDisplay => GetOperationalStatusDisplay();

    /// <summary>
    /// True only for the exact string "Up"; every other value counts as not connected.
    /// </summary>
    public bool IsConnected => Model.OperationalStatus == nameof(System.Net.NetworkInformation.OperationalStatus.Up);

    public string SpeedDisplay => FormatBitsPerSecond(Model.Speed);

    public string MacAddressDisplay => Model.MacAddress;

    public string IPv4AddressesDisplay => Model.IPv4Addresses;

    public string IPv6AddressesDisplay => Model.IPv6Addresses;

    public string GatewayAddressesDisplay => Model.GatewayAddresses;

    public string DnsAddressesDisplay => Model.DnsAddresses;

    public string SummaryTitleDisplay => NameDisplay;

    public string SummaryStatusDisplay => GetOperationalStatusDisplay();

    /// <summary>
    /// The address part falls back to IPv6 when the IPv4 text is blank. For a link that is Up, the
    /// detail text is empty and dropped, so the line holds only speed and addresses.
    /// </summary>
    public string SummaryDescriptionDisplay => string.Join(
        " • ",
        new[] { GetOperationalStatusDetailDisplay(), SpeedDisplay, string.IsNullOrWhiteSpace(IPv4AddressesDisplay) ? IPv6AddressesDisplay : IPv4AddressesDisplay }
            .Where(value => !string.IsNullOrWhiteSpace(value)));

    /// <summary>
    /// Green for Up, grey for NotPresent, and orange for Down and every other status string.
    /// </summary>
    public Brush StatusBrush => IsConnected
        ? new SolidColorBrush(Colors.ForestGreen)
        : Model.OperationalStatus == nameof(System.Net.NetworkInformation.OperationalStatus.NotPresent)
            ? new SolidColorBrush(Colors.DimGray)
            : new SolidColorBrush(Colors.DarkOrange);

    public string EthernetIconGlyph => IsConnected ? "🖧" : "📡";

    public string DetailsTitleDisplay =>
        string.Format(CultureInfo.CurrentCulture, "{0} - {1}", L["SystemInfo_EthernetDetailsTitle"], SummaryTitleDisplay);

    /// <summary>
    /// Gives the short status label shown both as OperationalStatusDisplay and as
    /// SummaryStatusDisplay.
    /// </summary>
    private string GetOperationalStatusDisplay() =>
        Model.OperationalStatus switch
        {
            nameof(System.Net.NetworkInformation.OperationalStatus.Up) => L["SystemInfo_NetworkStatus_Connected"],
            nameof(System.Net.NetworkInformation.OperationalStatus.Down) => L["SystemInfo_NetworkStatus_Disconnected"],
            nameof(System.Net.NetworkInformation.OperationalStatus.NotPresent) => L["SystemInfo_NetworkStatus_NotPresent"],
            nameof(System.Net.NetworkInformation.OperationalStatus.LowerLayerDown) => L["SystemInfo_NetworkStatus_LowerLayerDown"],
            nameof(System.Net.NetworkInformation.OperationalStatus.Dormant) => L["SystemInfo_NetworkStatus_Dormant"],
            nameof(System.Net.NetworkInformation.OperationalStatus.Testing) => L["SystemInfo_NetworkStatus_Testing"],
            _ => L["SystemInfo_NetworkStatus_Unknown"]
        };

    /// <summary>
    /// Up maps to an empty string so a working link adds no status phrase to the summary line.
    /// </summary>
    private string GetOperationalStatusDetailDisplay() =>
        Model.OperationalStatus switch
        {
            nameof(System.Net.NetworkInformation.OperationalStatus.Up) => string.Empty,
            nameof(System.Net.NetworkInformation.OperationalStatus.Down) => L["SystemInfo_NetworkStatusDetail_NoActiveLink"],
            nameof(System.Net.NetworkInformation.OperationalStatus.NotPresent) => L["SystemInfo_NetworkStatusDetail_NotPresent"],
            nameof(System.Net.NetworkInformation.OperationalStatus.LowerLayerDown) => L["SystemInfo_NetworkStatusDetail_LowerLayerDown"],
            nameof(System.Net.NetworkInformation.OperationalStatus.Dormant) => L["SystemInfo_NetworkStatusDetail_Dormant"],
            nameof(System.Net.NetworkInformation.OperationalStatus.Testing) => L["SystemInfo_NetworkStatusDetail_Testing"],
            _ => L["SystemInfo_NetworkStatusDetail_Unknown"]
        };

    /// <summary>
    /// Steps by 1000 rather than 1024: 1000000000 gives "1.0 Gbps" and 100000000 gives "100.0
    /// Mbps". Zero or a negative speed returns empty text, which the summary line then drops.
    /// </summary>
    private static string FormatBitsPerSecond(long bitsPerSecond)
    {
        if (bitsPerSecond <= 0)
        {
            return string.Empty;
        }

        string[] units = ["bps", "Kbps", "Mbps", "Gbps", "Tbps"];
        double value = bitsPerSecond;
        var unitIndex = 0;

        while (value >= 1000 && unitIndex < units.Length - 1)
        {
            value /= 1000;
            unitIndex++;
        }

        return string.Format(CultureInfo.CurrentCulture, "{0:N1} {1}", value, units[unitIndex]);
    }
}
