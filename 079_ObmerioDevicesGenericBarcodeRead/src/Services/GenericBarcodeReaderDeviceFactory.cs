/*
 * Builds scanner devices from raw key-value configuration by passing parsing to the settings
 * factory, and lists the setting keys, captions, defaults and mandatory flags a configuration
 * screen can show.
 */
using Obmerio.Devices.BarcodeReader.Abstractions;

namespace Obmerio.Devices.Generic.BarcodeReader.Services;

/// <summary>
/// DI üzerinden bağımlılıkları enjekte alan cihaz fabrikası.
/// </summary>
public sealed class GenericBarcodeReaderDeviceFactory
{
    private readonly GenericBarcodeReaderSettingsFactory _settingsFactory;

    public string Brand => "Generic";
    public string Model => "Serial Barcode Reader";

    public GenericBarcodeReaderDeviceFactory(GenericBarcodeReaderSettingsFactory settingsFactory)
    {
        _settingsFactory = settingsFactory ?? throw new ArgumentNullException(nameof(settingsFactory));
    }

    public IBarcodeScannerDevice Create(IReadOnlyDictionary<string, string> settings)
    {
        var deviceSettings = _settingsFactory.Create(settings);
        // Each call returns a new, unconnected device; ConnectAsync must be called on it before
        // reading.
        return new GenericBarcodeReaderDevice(deviceSettings);
    }

    /// <summary>
    /// Barkod okuyucu konfigürasyon setting tanımları (Key, Caption, Default, Mandatory).
    /// </summary>
    public IReadOnlyList<(string Key, string Caption, string Default, bool Mandatory)> GetSettingDefinitions() =>
    [
        ("PortName",       "Port Adı",                      "COM1",      true),
        ("BaudRate",       "Baud Rate",                      "9600",      false),
        ("ReadTimeoutMs",  "Okuma Zaman Aşımı (ms)",          "5000",      false),
        ("LineTerminator", "Satır Sonlandırıcı (\\r/\\n)",  "\\r",       false)
    ];
}
