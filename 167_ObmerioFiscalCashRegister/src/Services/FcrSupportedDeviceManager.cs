/*
 * Keeps a fixed catalog of fiscal cash register models and answers lookups over it. The catalog is
 * built once into a static list. Each entry carries a brand, a model name, the setting fields a
 * user fills in, the connection type names it accepts and a popularity rank. The query methods
 * never change that list: they filter it by brand, or by brand and model, sort the matches and
 * copy them into a new array on every call. Brand and model matching and ordering ignore letter
 * case throughout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obmerio.FiscalCashRegister.Abstractions;
using Obmerio.FiscalCashRegister.Models;

namespace Obmerio.FiscalCashRegister.Services;

/// <summary>
/// Has no instance fields, so every instance reads the same static catalog and returns equal
/// results. The module registers it as a single instance behind IFcrSupportedDeviceManager.
/// </summary>
public sealed class FcrSupportedDeviceManager : IFcrSupportedDeviceManager
{
    /// <summary>
    /// Initialized once when the type is first used and shared by all instances. It is reached only
    /// through the query methods below, and each of them returns a new array rather than this
    /// collection itself.
    /// </summary>
    private static readonly IReadOnlyCollection<FcrDeviceModelDefinition> SupportedModels = CreateSupportedModels();

    /// <summary>
    /// Builds eleven entries, each from brand, model, setting definitions, connection type names
    /// and a named PopularityRank; the ranks run from 1 to 11 with no repeats. Every entry except
    /// the last starts with ConnectionType and DepartmentId, the latter defaulting to "1". Defaults
    /// are strings even for integer, decimal and boolean settings, such as "115200", "0" or "true".
    /// Required flags are set per setting regardless of the chosen connection: the first entry
    /// lists two connection types yet marks both its serial and its IP and port fields required.
    /// </summary>
    private static IReadOnlyCollection<FcrDeviceModelDefinition> CreateSupportedModels() =>
    [
        new FcrDeviceModelDefinition(
            "Hugin",
            "Tiger T300",
            [
                new FcrDeviceSettingDefinition("ConnectionType", "Connection Type", FcrSettingDataType.ConnectionTypes, IsRequired: true, Description: "Usb, SerialPort or TcpIp."),
                new FcrDeviceSettingDefinition("DepartmentId", "Department Id", FcrSettingDataType.Integer, IsRequired: true, Description: "Department/plu group used for receipt items.", DefaultValue: "1"),
                new FcrDeviceSettingDefinition("SerialPort", "Serial Port", FcrSettingDataType.SerialPorts, IsRequired: true, Description: "Example: COM3"),
                new FcrDeviceSettingDefinition("BaudRate", "Baud Rate", FcrSettingDataType.BaudRates, IsRequired: true, DefaultValue: "115200"),
                new FcrDeviceSettingDefinition("IpAddress", "IP Address", FcrSettingDataType.String, IsRequired: true, Description: "Example: 192.168.1.100"),
                new FcrDeviceSettingDefinition("Port", "Port", FcrSettingDataType.Integer, IsRequired: true, DefaultValue: "9100"),
                new FcrDeviceSettingDefinition("OperatorCode", "Operator Code", FcrSettingDataType.String, IsRequired: true),
                new FcrDeviceSettingDefinition("OperatorPassword", "Operator Password", FcrSettingDataType.Password, IsRequired: true)
            ],
            ["SerialPort", "TcpIp"],
            PopularityRank: 1),

        new FcrDeviceModelDefinition(
            "Hugin",
            "Tiger T100",
            [
                new FcrDeviceSettingDefinition("ConnectionType", "Connection Type", FcrSettingDataType.ConnectionTypes, IsRequired: true, Description: "Usb, SerialPort or TcpIp."),
                new FcrDeviceSettingDefinition("DepartmentId", "Department Id", FcrSettingDataType.Integer, IsRequired: true, Description: "Department/plu group used for receipt items.", DefaultValue: "1"),
                new FcrDeviceSettingDefinition("SerialPort", "Serial Port", FcrSettingDataType.SerialPorts, IsRequired: true, Description: "Example: COM4"),
                new FcrDeviceSettingDefinition("BaudRate", "Baud Rate", FcrSettingDataType.BaudRates, IsRequired: true, DefaultValue: "9600")
            ],
            ["SerialPort"],
            PopularityRank: 2),

        new FcrDeviceModelDefinition(
            "Hugin",
            "FT-202",
            [
                new FcrDeviceSettingDefinition("ConnectionType", "Connection Type", FcrSettingDataType.ConnectionTypes, IsRequired: true, Description: "Usb, SerialPort or TcpIp."),
                new FcrDeviceSettingDefinition("DepartmentId", "Department Id", FcrSettingDataType.Integer, IsRequired: true, Description: "Department/plu group used for receipt items.", DefaultValue: "1"),
                new FcrDeviceSettingDefinition("SerialPort", "Serial Port", FcrSettingDataType.SerialPorts, IsRequired: true, Description: "Example: COM5"),
                new FcrDeviceSettingDefinition("BaudRate", "Baud Rate", FcrSettingDataType.BaudRates, IsRequired: true, DefaultValue: "115200"),
                new FcrDeviceSettingDefinition("OperatorCode", "Operator Code", FcrSettingDataType.String, IsRequired: true),
                new FcrDeviceSettingDefinition("OperatorPassword", "Operator Password", FcrSettingDataType.Password, IsRequired: true)
            ],
            ["SerialPort"],
            PopularityRank: 3),

        new FcrDeviceModelDefinition(
            "Hugin",
            "Tiger T300 Plus",
            [
                new FcrDeviceSettingDefinition("ConnectionType", "Connection Type", FcrSettingDataType.ConnectionTypes, IsRequired: true, Description: "Usb, SerialPort or TcpIp."),
                new FcrDeviceSettingDefinition("DepartmentId", "Department Id", FcrSettingDataType.Integer, IsRequired: true, Description: "Department/plu group used for receipt items.", DefaultValue: "1"),
                new FcrDeviceSettingDefinition("SerialPort", "Serial Port", FcrSettingDataType.SerialPorts, IsRequired: true, Description: "Example: COM6"),
                new FcrDeviceSettingDefinition("BaudRate", "Baud Rate", FcrSettingDataType.BaudRates, IsRequired: true, DefaultValue: "115200"),
                new FcrDeviceSettingDefinition("OperatorCode", "Operator Code", FcrSettingDataType.String, IsRequired: true),
                new FcrDeviceSettingDefinition("OperatorPassword", "Operator Password", FcrSettingDataType.Password, IsRequired: true)
            ],
            ["SerialPort"],
            PopularityRank: 4),

        new FcrDeviceModelDefinition(
            "Ingenico",
            "iWE280",
            [
                new FcrDeviceSettingDefinition("ConnectionType", "Connection Type", FcrSettingDataType.ConnectionTypes, IsRequired: true, Description: "Usb, SerialPort or TcpIp."),
                new FcrDeviceSettingDefinition("DepartmentId", "Department Id", FcrSettingDataType.Integer, IsRequired: true, Description: "Department/plu group used for receipt items.", DefaultValue: "1"),
                new FcrDeviceSettingDefinition("IpAddress", "IP Address", FcrSettingDataType.String, IsRequired: true),
                new FcrDeviceSettingDefinition("Port", "Port", FcrSettingDataType.Integer, IsRequired: true, DefaultValue: "9100"),
                new FcrDeviceSettingDefinition("ClientId", "Client Id", FcrSettingDataType.String, IsRequired: true),
                new FcrDeviceSettingDefinition("ClientSecret", "Client Secret", FcrSettingDataType.Password, IsRequired: true)
            ],
            ["TcpIp"],
            PopularityRank: 5),

        new FcrDeviceModelDefinition(
            "Ingenico",
            "iWE310",
            [
                new FcrDeviceSettingDefinition("ConnectionType", "Connection Type", FcrSettingDataType.ConnectionTypes, IsRequired: true, Description: "Usb, SerialPort or TcpIp."),
                new FcrDeviceSettingDefinition("DepartmentId", "Department Id", FcrSettingDataType.Integer, IsRequired: true, Description: "Department/plu group used for receipt items.", DefaultValue: "1"),
                new FcrDeviceSettingDefinition("IpAddress", "IP Address", FcrSettingDataType.String, IsRequired: true),
                new FcrDeviceSettingDefinition("Port", "Port", FcrSettingDataType.Integer, IsRequired: true, DefaultValue: "9100"),
                new FcrDeviceSettingDefinition("ClientId", "Client Id", FcrSettingDataType.String, IsRequired: true),
                new FcrDeviceSettingDefinition("ClientSecret", "Client Secret", FcrSettingDataType.Password, IsRequired: true)
            ],
            ["TcpIp"],
            PopularityRank: 6),

        new FcrDeviceModelDefinition(
            "Ingenico",
            "iWE320",
            [
                new FcrDeviceSettingDefinition("ConnectionType", "Connection Type", FcrSettingDataType.ConnectionTypes, IsRequired: true, Description: "Usb, SerialPort or TcpIp."),
                new FcrDeviceSettingDefinition("DepartmentId", "Department Id", FcrSettingDataType.Integer, IsRequired: true, Description: "Department/plu group used for receipt items.", DefaultValue: "1"),
                new FcrDeviceSettingDefinition("IpAddress", "IP Address", FcrSettingDataType.String, IsRequired: true),
                new FcrDeviceSettingDefinition("Port", "Port", FcrSettingDataType.Integer, IsRequired: true, DefaultValue: "9100"),
                new FcrDeviceSettingDefinition("ClientId", "Client Id", FcrSettingDataType.String, IsRequired: true),
                new FcrDeviceSettingDefinition("ClientSecret", "Client Secret", FcrSettingDataType.Password, IsRequired: true)
            ],
            ["TcpIp"],
            PopularityRank: 7),

        new FcrDeviceModelDefinition(
            "Beko",
            "300 TR",
            [
                new FcrDeviceSettingDefinition("ConnectionType", "Connection Type", FcrSettingDataType.ConnectionTypes, IsRequired: true, Description: "Usb, SerialPort or TcpIp."),
                new FcrDeviceSettingDefinition("DepartmentId", "Department Id", FcrSettingDataType.Integer, IsRequired: true, Description: "Department/plu group used for receipt items.", DefaultValue: "1"),
                new FcrDeviceSettingDefinition("UsbDevicePath", "USB Device Path", FcrSettingDataType.String, IsRequired: true),
                new FcrDeviceSettingDefinition("UseSecureChannel", "Use Secure Channel", FcrSettingDataType.Boolean, IsRequired: false, DefaultValue: "true")
            ],
            ["Usb"],
            PopularityRank: 8),

        new FcrDeviceModelDefinition(
            "Beko",
            "X30 TR",
            [
                new FcrDeviceSettingDefinition("ConnectionType", "Connection Type", FcrSettingDataType.ConnectionTypes, IsRequired: true, Description: "Usb, SerialPort or TcpIp."),
                new FcrDeviceSettingDefinition("DepartmentId", "Department Id", FcrSettingDataType.Integer, IsRequired: true, Description: "Department/plu group used for receipt items.", DefaultValue: "1"),
                new FcrDeviceSettingDefinition("UsbDevicePath", "USB Device Path", FcrSettingDataType.String, IsRequired: true),
                new FcrDeviceSettingDefinition("UseSecureChannel", "Use Secure Channel", FcrSettingDataType.Boolean, IsRequired: false, DefaultValue: "true")
            ],
            ["Usb"],
            PopularityRank: 9),

        new FcrDeviceModelDefinition(
            "Beko",
            "400 TR",
            [
                new FcrDeviceSettingDefinition("ConnectionType", "Connection Type", FcrSettingDataType.ConnectionTypes, IsRequired: true, Description: "Usb, SerialPort or TcpIp."),
                new FcrDeviceSettingDefinition("DepartmentId", "Department Id", FcrSettingDataType.Integer, IsRequired: true, Description: "Department/plu group used for receipt items.", DefaultValue: "1"),
                new FcrDeviceSettingDefinition("UsbDevicePath", "USB Device Path", FcrSettingDataType.String, IsRequired: true),
                new FcrDeviceSettingDefinition("UseSecureChannel", "Use Secure Channel", FcrSettingDataType.Boolean, IsRequired: false, DefaultValue: "true")
            ],
            ["Usb"],
            PopularityRank: 10),

        new FcrDeviceModelDefinition(
            "Hugin",
            "FP300",
            [
                new FcrDeviceSettingDefinition("IpAddress", "IP Address", FcrSettingDataType.String, IsRequired: true, Description: "Example: 192.168.1.100"),
                new FcrDeviceSettingDefinition("Port", "Port", FcrSettingDataType.Integer, IsRequired: true, Description: "Fixed: 4444", DefaultValue: "4444"),
                new FcrDeviceSettingDefinition("SerialNo", "Serial No", FcrSettingDataType.String, IsRequired: true, Description: "Device serial number"),
                new FcrDeviceSettingDefinition("ReceiptLimit", "Receipt Limit", FcrSettingDataType.Decimal, IsRequired: false, Description: "Minimum amount for invoice", DefaultValue: "0"),
                new FcrDeviceSettingDefinition("CashierId", "Cashier ID", FcrSettingDataType.String, IsRequired: true),
                new FcrDeviceSettingDefinition("CashierPassword", "Cashier Password", FcrSettingDataType.Password, IsRequired: true),
                new FcrDeviceSettingDefinition("SendProductDetails", "Send Product Details", FcrSettingDataType.Boolean, IsRequired: false, DefaultValue: "false"),
                new FcrDeviceSettingDefinition("IgnoreDeviceProducts", "Ignore Device Products", FcrSettingDataType.Boolean, IsRequired: false, DefaultValue: "false"),
                new FcrDeviceSettingDefinition("DrawerTrigger", "Drawer Trigger", FcrSettingDataType.String, IsRequired: false, Description: "None or AfterReceipt", DefaultValue: "None")
            ],
            ["TcpIp"],
            PopularityRank: 11)
    ];

    /// <summary>
    /// Projects each entry to its brand, drops duplicates ignoring case and sorts the rest
    /// alphabetically, also ignoring case. Distinct keeps the first spelling met in catalog order,
    /// so if two entries wrote one brand with different casing, the earlier spelling would be
    /// returned. With the catalog above, the eleven entries collapse to three brand names. Each
    /// call repeats the projection and sort and returns a new array.
    /// </summary>
    public IReadOnlyCollection<string> GetSupportedBrands() => SupportedModels
        .Select(x => x.Brand)
        .Distinct(StringComparer.OrdinalIgnoreCase)
        .OrderBy(x => x, StringComparer.OrdinalIgnoreCase)
        .ToArray();

    /// <summary>
    /// Sorts by PopularityRank first, so rank 1 comes first; brand and then model only break ties
    /// between equal ranks. Because every rank in the catalog is distinct, the output is plain rank
    /// order from 1 through 11. The tie-breakers take effect only if an entry with a repeated rank
    /// is added.
    /// </summary>
    public IReadOnlyCollection<FcrDeviceModelDefinition> GetSupportedModels() => SupportedModels
        .OrderBy(x => x.PopularityRank)
        .ThenBy(x => x.Brand, StringComparer.OrdinalIgnoreCase)
        .ThenBy(x => x.Model, StringComparer.OrdinalIgnoreCase)
        .ToArray();

    /// <summary>
    /// Returns one brand's models in the same rank order as the overload without arguments. Ties
    /// are broken by model alone, since every entry in the result shares the brand.
    /// </summary>
    public IReadOnlyCollection<FcrDeviceModelDefinition> GetSupportedModels(string brand)
    {
        // A null, empty or whitespace-only brand yields an empty array instead of an exception or
        // the full catalog.
        if (string.IsNullOrWhiteSpace(brand))
            return [];

        // The brand comparison ignores case, so "abc" and "ABC" select the same entries. A brand
        // not in the catalog yields an empty array rather than null, so callers can enumerate the
        // result without a null check.
        return SupportedModels
            .Where(x => x.Brand.Equals(brand, StringComparison.OrdinalIgnoreCase))
            .OrderBy(x => x.PopularityRank)
            .ThenBy(x => x.Model, StringComparer.OrdinalIgnoreCase)
            .ToArray();
    }

    /// <summary>
    /// Looks up one model by brand and model name, ignoring case for both. There is no whitespace
    /// guard here. A null brand or model makes string.Equals return false for every entry, so the
    /// method returns false with a null definition rather than throwing.
    /// </summary>
    public bool TryGetModel(string brand, string model, out FcrDeviceModelDefinition? modelDefinition)
    {
        // FirstOrDefault returns the earliest match in catalog order. In the current catalog each
        // brand and model pair occurs once, so at most one entry can match.
        modelDefinition = SupportedModels.FirstOrDefault(x =>
            x.Brand.Equals(brand, StringComparison.OrdinalIgnoreCase) &&
            x.Model.Equals(model, StringComparison.OrdinalIgnoreCase));

        // The return value tracks whether a match was found, so modelDefinition is non-null
        // whenever this returns true and null whenever it returns false.
        return modelDefinition is not null;
    }
}
