/*
 * Builds cash drawer devices from a string dictionary by parsing it through the injected settings
 * factory. It also lists the settings a user can enter, with keys and defaults matching those
 * GenericCashDrawerSettingsFactory reads.
 */
using Obmerio.Devices.CashDrawer.Abstractions;
using Obmerio.Devices.CashDrawer.Models;

namespace Obmerio.Devices.Generic.CashDrawer.Services;

public sealed class GenericCashDrawerDeviceFactory(GenericCashDrawerSettingsFactory settingsFactory)
{
    private readonly GenericCashDrawerSettingsFactory
        _settingsFactory = settingsFactory ?? throw new ArgumentNullException(nameof(settingsFactory));

    public string Brand => "Generic";
    public string Model => "ESC/POS CashDrawer";

    /// <summary>
    /// Each call returns a new device, and the factory keeps no reference to it.
    /// </summary>
    public ICashDrawerDevice Create(IReadOnlyDictionary<string, string> settings)
    {
        var deviceSettings = _settingsFactory.Create(settings);
        return new GenericCashDrawerDevice(deviceSettings);
    }

    /// <summary>
    /// PortName is the only required entry. With UsbPrinterShare, its value is opened as a file
    /// path rather than looked up as a COM port.
    /// </summary>
    public IReadOnlyList<CashDrawerSettingDefinition> GetSettingDefinitions() =>
    [
        new("PortName", "Port Adı", CashDrawerSettingDataType.SerialPorts, true,
            "COM port adı (örn. COM1, /dev/ttyUSB0)"),
        new("BaudRate", "Baud Rate", CashDrawerSettingDataType.BaudRates, false,
            "Seri port baud hızı",
            DefaultValue: "9600"),
        new("KickPin", "Kick Pin", CashDrawerSettingDataType.Integer, false,
            "Kick pin numarası: 2 veya 5",
            DefaultValue: "2"),
        new("KickPulseMs", "Kick Süresi (ms)", CashDrawerSettingDataType.Integer, false,
            "Kick impuls süresi (ms)",
            DefaultValue: "200"),
        new("ConnectionType", "Bağlantı Türü", CashDrawerSettingDataType.ConnectionTypes, false,
            "SerialPort veya UsbPrinterShare",
            DefaultValue: "SerialPort")
    ];
}
