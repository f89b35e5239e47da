/*
 * Wraps one network interface item for display, turning its raw fields into localized or formatted
 * strings, a status colour and an icon glyph. The operational status string drives most outputs:
 * it is matched against fixed names such as "Up" and "Down" to choose the resource keys read
 * through L, the brush colour and the glyph. Summary properties combine these pieces into a
 * compact line, while the detail properties pass the model's strings through unchanged. Each
 * property is an expression-bodied getter, so its value is worked out again on every read.
 */
using System.Globalization;
using System.Linq;
using System.Windows.Media;
using Obmerio.Wpf.Abstractions.ViewModels;

namespace Obmerio.SystemInfo.Wpf.ViewModels
{
    public sealed class WifiInfoViewModel : SimpleViewModel<NetworkInterfaceItem>
    {
        public string NameDisplay => this.Model.Name;

        public string DescriptionDisplay => this.Model.Description;

        public string InterfaceTypeDisplay => this.Model.NetworkInterfaceType.ToString();

        public string OperationalStatusDisplay => this.GetOperationalStatusDisplay();

        public bool IsConnected => this.Model.OperationalStatus == "Up";

        public string SpeedDisplay => FormatBitsPerSecond(this.Model.Speed);

        public string MacAddressDisplay => this.Model.MacAddress;

        public string IPv4AddressesDisplay => this.Model.IPv4Addresses;

        public string IPv6AddressesDisplay => this.Model.IPv6Addresses;

        public string GatewayAddressesDisplay => this.Model.GatewayAddresses;

        public string DnsAddressesDisplay => this.Model.DnsAddresses;

        public string SummaryTitleDisplay => this.NameDisplay;

        public string SummaryStatusDisplay => this.GetOperationalStatusDisplay();

        /// <summary>
        /// Joins the status detail, the speed and one address list with bullets, dropping blank
        /// parts. An "Up" interface gives an empty detail, so a connected 1 Gbps link shows only
        /// "1.0 Gbps • " followed by its IPv4 list. The IPv6 list is used only when the IPv4 text
        /// is blank.
        /// </summary>
        public string SummaryDescriptionDisplay =>
            string.Join(
                " • ",
                new[]
                {
                    this.GetOperationalStatusDetailDisplay(),
                    this.SpeedDisplay,
                    string.IsNullOrWhiteSpace(this.IPv4AddressesDisplay)
                        ? this.IPv6AddressesDisplay
                        : this.IPv4AddressesDisplay
                }.Where(value => !string.IsNullOrWhiteSpace(value)));

        /// <summary>
        /// "Up" is green, "NotPresent" is gray, and every other status is orange, including
        /// unrecognized ones. A new brush is created on each read.
        /// </summary>
        public Brush StatusBrush =>
            this.IsConnected
                ? new SolidColorBrush(Colors.ForestGreen)
                : this.Model.OperationalStatus == "NotPresent"
                    ? new SolidColorBrush(Colors.DimGray)
                    : new SolidColorBrush(Colors.DarkOrange);

        public string WifiIconGlyph => this.IsConnected ? "📶" : "📡";

        public string DetailsTitleDisplay =>
            string.Format(
                CultureInfo.CurrentCulture,
                "{0} - {1}",
                this.L["SystemInfo_WifiDetailsTitle"],
                this.SummaryTitleDisplay);

        private string GetOperationalStatusDisplay()
        {
            return this.Model.OperationalStatus switch
            {
                "Up" => this.L["SystemInfo_NetworkStatus_Connected"],
                "Down" => this.L["SystemInfo_NetworkStatus_Disconnected"],
                "NotPresent" => this.L["SystemInfo_NetworkStatus_NotPresent"],
                "LowerLayerDown" => this.L["SystemInfo_NetworkStatus_LowerLayerDown"],
                "Dormant" => this.L["SystemInfo_NetworkStatus_Dormant"],
                "Testing" => this.L["SystemInfo_NetworkStatus_Testing"],
                _ => this.L["SystemInfo_NetworkStatus_Unknown"]
            };
        }

        private string GetOperationalStatusDetailDisplay()
        {
            // "Up" maps to an empty string, so the summary join leaves it out instead of repeating
            // the status that is already shown separately.
            return this.Model.OperationalStatus switch
            {
                "Up" => string.Empty,
                "Down" => this.L["SystemInfo_NetworkStatusDetail_NoActiveLink"],
                "NotPresent" => this.L["SystemInfo_NetworkStatusDetail_NotPresent"],
                "LowerLayerDown" => this.L["SystemInfo_NetworkStatusDetail_LowerLayerDown"],
                "Dormant" => this.L["SystemInfo_NetworkStatusDetail_Dormant"],
                "Testing" => this.L["SystemInfo_NetworkStatusDetail_Testing"],
                _ => this.L["SystemInfo_NetworkStatusDetail_Unknown"]
            };
        }

        private static string FormatBitsPerSecond(long bitsPerSecond)
        {
            // A zero or negative speed counts as unknown and returns empty, which the summary then
            // skips.
            if (bitsPerSecond <= 0)
            {
                return string.Empty;
            }

            string[] units = { "bps", "Kbps", "Mbps", "Gbps", "Tbps" };
            double value = bitsPerSecond;
            int unitIndex = 0;

            // Divides by 1000, using decimal units, until the value drops below 1000 or reaches
            // Tbps. For example, 1,500,000,000 becomes 1.5 at index 3, giving "1.5 Gbps". Larger
            // values stay in Tbps.
            while (value >= 1000 && unitIndex < units.Length - 1)
            {
                value /= 1000;
                unitIndex++;
            }

            return string.Format(CultureInfo.CurrentCulture, "{0:N1} {1}", value, units[unitIndex]);
        }
    }
}
