/*
 * Holds the catalogue of scale models the program knows, seeded from a built-in list and extended
 * at run time through Register. Every query reads one shared list. Brands come back distinct and
 * alphabetical, models are ordered by PopularityRank, and lookups match brand and model without
 * regard to case. Each built-in model starts from the same three common settings, and six of the
 * ten add connection settings of their own. Queries return new arrays, so callers cannot change
 * the list through them.
 */
using Obmerio.Devices.Scale.Abstractions;
using Obmerio.Devices.Scale.Models;

namespace Obmerio.Devices.Scale.Services;

public sealed class ScaleSupportedDeviceManager : IScaleSupportedDeviceManager
{
    /// <summary>
    /// The list is built once per instance; because the module registers this class as a single
    /// instance, models added by Register stay visible to every consumer of that instance.
    /// </summary>
    private readonly List<ScaleDeviceModelDefinition> _models = CreateBuiltInModels().ToList();

    public IReadOnlyCollection<string> GetSupportedBrands()
    {
        // Brands that differ only in case collapse to one entry, and Distinct keeps the first
        // spelling met in list order, so a built-in spelling wins over a later registered variant.
        return _models
            .Select(x => x.Brand)
            .Distinct(StringComparer.OrdinalIgnoreCase)
            .OrderBy(x => x, StringComparer.OrdinalIgnoreCase)
            .ToArray();
    }

    public IReadOnlyCollection<ScaleDeviceModelDefinition> GetSupportedModels()
    {
        // Ties on PopularityRank are broken by brand and then by model, both case-insensitively,
        // so registered models that reuse a rank still come out in a defined order.
        return _models
            .OrderBy(x => x.PopularityRank)
            .ThenBy(x => x.Brand, StringComparer.OrdinalIgnoreCase)
            .ThenBy(x => x.Model, StringComparer.OrdinalIgnoreCase)
            .ToArray();
    }

    public IReadOnlyCollection<ScaleDeviceModelDefinition> GetSupportedModels(string brand)
    {
        // A null, empty or blank brand yields an empty array instead of throwing.
        if (string.IsNullOrWhiteSpace(brand))
        {
            return Array.Empty<ScaleDeviceModelDefinition>();
        }

        // Only whole-name matches count, regardless of case: a brand passed in lower case matches
        // a built-in brand written in capitals, while a partial name matches nothing.
        return _models
            .Where(x => string.Equals(x.Brand, brand, StringComparison.OrdinalIgnoreCase))
            .OrderBy(x => x.PopularityRank)
            .ThenBy(x => x.Model, StringComparer.OrdinalIgnoreCase)
            .ToArray();
    }

    /// <summary>
    /// Returns the first model whose brand and model both match without regard to case. If Register
    /// adds a pair that is already present, lookups keep returning the earlier entry. A null brand
    /// or model matches only an entry whose value is also null.
    /// </summary>
    public bool TryGetModel(string brand, string model, out ScaleDeviceModelDefinition? modelDefinition)
    {
        modelDefinition = _models.FirstOrDefault(x =>
            string.Equals(x.Brand, brand, StringComparison.OrdinalIgnoreCase) &&
            string.Equals(x.Model, model, StringComparison.OrdinalIgnoreCase));

        // modelDefinition is null exactly when false is returned.
        return modelDefinition != null;
    }

    public void Register(ScaleDeviceModelDefinition modelDefinition)
    {
        ArgumentNullException.ThrowIfNull(modelDefinition);
        // No duplicate or field checks are made; the entry is appended and shows up in the next
        // query.
        _models.Add(modelDefinition);
    }

    /// <summary>
    /// Builds the seed entries; ToList in the field initializer copies them into _models, so
    /// Register never changes this array.
    /// </summary>
    private static IReadOnlyCollection<ScaleDeviceModelDefinition> CreateBuiltInModels()
    {
        // Used as the SupportedConnectionTypes of the models; every model given the same one of
        // these two variables shares the same array instance.
        var serialOnly = new[] { "SerialPort" };
        var tcpIpOnly = new[] { "TcpIp" };
        // These are the settings every built-in model starts from. The DepartmentId default of "1"
        // matches the DepartmentId default of 1 in ScalePluDefinition. The last four models use
        // this array object itself as their settings, so they share one instance.
        var commonSettings = new[]
        {
            new ScaleDeviceSettingDefinition(
                Key: "ConnectionType",
                DisplayName: "Connection Type",
                DataType: ScaleSettingDataType.ConnectionTypes,
                IsRequired: true,
                Description: "SerialPort or TcpIp."),
            new ScaleDeviceSettingDefinition(
                Key: "StoreCode",
                DisplayName: "Store Code",
                DataType: ScaleSettingDataType.String,
                IsRequired: true),
            new ScaleDeviceSettingDefinition(
                Key: "DepartmentId",
                DisplayName: "Department Id",
                DataType: ScaleSettingDataType.Integer,
                IsRequired: true,
                DefaultValue: "1")
        };

        // The ten built-in entries are ranked 1 to 10 in the order written. Ranks 1 and 2 are
        // serial-only and append SerialPort, with example text COM3 and COM4, and BaudRate,
        // defaulting to 115200 and 9600. Ranks 3 to 6 are TCP/IP-only and append IpAddress and
        // Port, with Port defaulting to 9100, 9100, 10000 and 3000. Ranks 7 to 10 carry only the
        // common settings, so their settings hold no address or port keys. Ranks 6 and 9 share a
        // model name but differ in brand, so a lookup needs the brand to tell them apart.
        return new[]
        {
            new ScaleDeviceModelDefinition(
                Brand: "TEM",
                Model: "EGE Serisi",
                SupportedConnectionTypes: serialOnly,
                PopularityRank: 1,
                Settings: commonSettings
                    .Concat(new[]
                    {
                        new ScaleDeviceSettingDefinition(
                            Key: "SerialPort",
                            DisplayName: "Serial Port",
                            DataType: ScaleSettingDataType.SerialPorts,
                            IsRequired: true,
                            Description: "Example: COM3"),
                        new ScaleDeviceSettingDefinition(
                            Key: "BaudRate",
                            DisplayName: "Baud Rate",
                            DataType: ScaleSettingDataType.BaudRates,
                            IsRequired: true,
                            DefaultValue: "115200")
                    })
                    .ToArray()),
            new ScaleDeviceModelDefinition(
                Brand: "TEM",
                Model: "T Serisi",
                SupportedConnectionTypes: serialOnly,
                PopularityRank: 2,
                Settings: commonSettings
                    .Concat(new[]
                    {
                        new ScaleDeviceSettingDefinition(
                            Key: "SerialPort",
                            DisplayName: "Serial Port",
                            DataType: ScaleSettingDataType.SerialPorts,
                            IsRequired: true,
                            Description: "Example: COM4"),
                        new ScaleDeviceSettingDefinition(
                            Key: "BaudRate",
                            DisplayName: "Baud Rate",
                            DataType: ScaleSettingDataType.BaudRates,
                            IsRequired: true,
                            DefaultValue: "9600")
                    })
                    .ToArray()),
            new ScaleDeviceModelDefinition(
                Brand: "CAS",
                Model: "CL5200 Serisi",
                SupportedConnectionTypes: tcpIpOnly,
                PopularityRank: 3,
                Settings: commonSettings
                    .Concat(new[]
                    {
                        new ScaleDeviceSettingDefinition(
                            Key: "IpAddress",
                            DisplayName: "IP Address",
                            DataType: ScaleSettingDataType.String,
                            IsRequired: true),
                        new ScaleDeviceSettingDefinition(
                            Key: "Port",
                            DisplayName: "Port",
                            DataType: ScaleSettingDataType.Integer,
                            IsRequired: true,
                            DefaultValue: "9100")
                    })
                    .ToArray()),
            new ScaleDeviceModelDefinition(
                Brand: "CAS",
                Model: "CL5500 Serisi",
                SupportedConnectionTypes: tcpIpOnly,
                PopularityRank: 4,
                Settings: commonSettings
                    .Concat(new[]
                    {
                        new ScaleDeviceSettingDefinition(
                            Key: "IpAddress",
                            DisplayName: "IP Address",
                            DataType: ScaleSettingDataType.String,
                            IsRequired: true),
                        new ScaleDeviceSettingDefinition(
                            Key: "Port",
                            DisplayName: "Port",
                            DataType: ScaleSettingDataType.Integer,
                            IsRequired: true,
                            DefaultValue: "9100")
                    })
                    .ToArray()),
            new ScaleDeviceModelDefinition(
                Brand: "Dibal",
                Model: "M-525 Serisi",
                SupportedConnectionTypes: tcpIpOnly,
                PopularityRank: 5,
                Settings: commonSettings
                    .Concat(new[]
                    {
                        new ScaleDeviceSettingDefinition(
                            Key: "IpAddress",
                            DisplayName: "IP Address",
                            DataType: ScaleSettingDataType.String,
                            IsRequired: true),
                        new ScaleDeviceSettingDefinition(
                            Key: "Port",
                            DisplayName: "Port",
                            DataType: ScaleSettingDataType.Integer,
                            IsRequired: true,
                            DefaultValue: "10000")
                    })
                    .ToArray()),
            new ScaleDeviceModelDefinition(
                Brand: "Digi",
                Model: "SM Serisi",
                SupportedConnectionTypes: tcpIpOnly,
                PopularityRank: 6,
                Settings: commonSettings
                    .Concat(new[]
                    {
                        new ScaleDeviceSettingDefinition(
                            Key: "IpAddress",
                            DisplayName: "IP Address",
                            DataType: ScaleSettingDataType.String,
                            IsRequired: true),
                        new ScaleDeviceSettingDefinition(
                            Key: "Port",
                            DisplayName: "Port",
                            DataType: ScaleSettingDataType.Integer,
                            IsRequired: true,
                            DefaultValue: "3000")
                    })
                    .ToArray()),
            new ScaleDeviceModelDefinition(
                Brand: "Bizerba",
                Model: "KH/XC Ailesi",
                SupportedConnectionTypes: tcpIpOnly,
                PopularityRank: 7,
                Settings: commonSettings),
            new ScaleDeviceModelDefinition(
                Brand: "Mettler Toledo",
                Model: "bPlus Serisi",
                SupportedConnectionTypes: tcpIpOnly,
                PopularityRank: 8,
                Settings: commonSettings),
            new ScaleDeviceModelDefinition(
                Brand: "Teraoka/Ishida",
                Model: "SM Serisi",
                SupportedConnectionTypes: tcpIpOnly,
                PopularityRank: 9,
                Settings: commonSettings),
            new ScaleDeviceModelDefinition(
                Brand: "Rongta/UWE/Seca",
                Model: "Perakende Modelleri",
                SupportedConnectionTypes: tcpIpOnly,
                PopularityRank: 10,
                Settings: commonSettings)
        };
    }
}
