/*
 * Turns a string dictionary into reader settings, filling missing or unparseable values with fixed
 * defaults.
 */
using Obmerio.Devices.Generic.BarcodeReader.Models;

namespace Obmerio.Devices.Generic.BarcodeReader.Services;

/// <summary>
/// Ham key-value dictionary'den <see cref="GenericBarcodeReaderSettings"/> oluşturan fabrika.
/// DI üzerinden inject edilebilir (singleton).
/// </summary>
public sealed class GenericBarcodeReaderSettingsFactory
{
    public GenericBarcodeReaderSettings Create(IReadOnlyDictionary<string, string> settings)
    {
        ArgumentNullException.ThrowIfNull(settings);

        // A missing key leaves the out value null, which the ?? fallbacks and int.TryParse (false
        // for null) turn into defaults.
        settings.TryGetValue("PortName",      out var portName);
        settings.TryGetValue("BaudRate",      out var baudRateStr);
        settings.TryGetValue("ReadTimeoutMs", out var readTimeoutStr);
        settings.TryGetValue("LineTerminator",out var lineTermStr);

        // Only null falls back here: an empty PortName stays empty, while a BaudRate of "abc"
        // fails to parse and becomes 9600.
        return new GenericBarcodeReaderSettings(
            PortName:       portName ?? "COM1",
            BaudRate:       int.TryParse(baudRateStr,     out var br) ? br : 9600,
            ReadTimeoutMs:  int.TryParse(readTimeoutStr,  out var rt) ? rt : 5000,
            LineTerminator: lineTermStr ?? "\r"
        );
    }
}
