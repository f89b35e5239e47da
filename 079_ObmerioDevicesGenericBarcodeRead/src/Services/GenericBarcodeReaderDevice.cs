/*
 * Serial-port barcode scanner: ConnectAsync opens a port from the settings, ReadAsync waits on a
 * background thread for one terminated line, trims it and guesses its symbology, and
 * PullDiagnosticsAsync reports the port state. The SerialPort held in _port is the only shared
 * state, so ReadAsync needs a prior successful ConnectAsync and otherwise returns a failure
 * result. Connect and disconnect errors also come back as failure results rather than exceptions.
 * Dispose releases the port at most once.
 */
using System.IO.Ports;

using Obmerio.Devices.BarcodeReader.Abstractions;
using Obmerio.Devices.BarcodeReader.Models;
using Obmerio.Devices.Generic.BarcodeReader.Models;

namespace Obmerio.Devices.Generic.BarcodeReader.Services;

/// <summary>
/// Generic seri port (COM) barkod okuyucu — <see cref="IBarcodeScannerDevice"/> uygulaması.
/// </summary>
public sealed class GenericBarcodeReaderDevice : IBarcodeScannerDevice
{
    private readonly GenericBarcodeReaderSettings _settings;
    /// <summary>
    /// Null until the first ConnectAsync; replaced by a new instance on each connect attempt made
    /// while the port is not open.
    /// </summary>
    private SerialPort? _port;
    private bool _disposed;

    public string Brand => "Generic";
    public string Model => "Serial Barcode Reader";

    public GenericBarcodeReaderDevice(GenericBarcodeReaderSettings settings)
    {
        _settings = settings ?? throw new ArgumentNullException(nameof(settings));
    }

    public ValueTask<BarcodeReaderOperationResult> ConnectAsync(CancellationToken cancellationToken = default)
    {
        try
        {
            // Connecting again while the port is open succeeds without reopening it, so callers
            // may call this repeatedly.
            if (_port?.IsOpen == true) return ValueTask.FromResult(BarcodeReaderOperationResult.Success("AlreadyConnected", "Zaten bağlı."));

            // Parity none, 8 data bits and one stop bit are fixed here; NewLine makes ReadLine
            // stop at the configured terminator.
            _port = new SerialPort(_settings.PortName, _settings.BaudRate, Parity.None, 8, StopBits.One)
            {
                ReadTimeout = _settings.ReadTimeoutMs,
                WriteTimeout = 500,
                NewLine = _settings.LineTerminator
            };
            _port.Open();
            return ValueTask.FromResult(BarcodeReaderOperationResult.Success());
        }
        catch (Exception ex)
        {
            return ValueTask.FromResult(BarcodeReaderOperationResult.Failure("ConnectError", ex.Message));
        }
    }

    public ValueTask<BarcodeReaderOperationResult> DisconnectAsync(CancellationToken cancellationToken = default)
    {
        try
        {
            // Only closes the port; the object stays in _port, so diagnostics report it as closed
            // and a later connect builds a fresh one.
            _port?.Close();
            return ValueTask.FromResult(BarcodeReaderOperationResult.Success());
        }
        catch (Exception ex)
        {
            return ValueTask.FromResult(BarcodeReaderOperationResult.Failure("DisconnectError", ex.Message));
        }
    }

    /// <summary>
    /// Seri porttan bir satır okur; barkod içeriğini <see cref="BarcodeScanResult"/> olarak döndürür.
    /// </summary>
    public async ValueTask<BarcodeScanResult> ReadAsync(CancellationToken cancellationToken = default)
    {
        if (_port is null || !_port.IsOpen)
            return BarcodeScanResult.Failure("Barkod okuyucu bağlı değil.");

        try
        {
            // The token is only observed before the task starts; once ReadLine runs it blocks
            // until a terminator arrives or ReadTimeout elapses, which surfaces as
            // TimeoutException.
            var line = await Task.Run(() => _port.ReadLine(), cancellationToken).ConfigureAwait(false);
            // ReadLine removes only the configured terminator, so a stray \n after a \r
            // terminator, or padding spaces, are stripped here.
            var barcode = line.Trim('\r', '\n', ' ');

            if (string.IsNullOrEmpty(barcode))
                return BarcodeScanResult.Failure("Boş barkod okundu.");

            var symbology = DetectSymbology(barcode);

            return BarcodeScanResult.Success(barcode, symbology);
        }
        catch (OperationCanceledException)
        {
            // Cancellation is rethrown so callers can tell it apart from a read failure.
            throw;
        }
        catch (TimeoutException)
        {
            return BarcodeScanResult.Failure("Barkod okuma zaman aşımına uğradı.");
        }
        catch (Exception ex)
        {
            return BarcodeScanResult.Failure(ex.Message);
        }
    }

    public ValueTask<BarcodeReaderDiagnosticsResult> PullDiagnosticsAsync(CancellationToken cancellationToken = default)
    {
        var isOpen = _port?.IsOpen == true;
        var detail = new Dictionary<string, string>
        {
            ["Port"]     = _settings.PortName,
            ["BaudRate"] = _settings.BaudRate.ToString(),
            ["IsOpen"]   = isOpen.ToString()
        };
        return ValueTask.FromResult(new BarcodeReaderDiagnosticsResult(isOpen, isOpen ? "Bağlı." : "Bağlı değil.", detail));
    }

    // ------------------------------------------------------------------
    // Barkod tipi algılama (basit heuristik)
    // ------------------------------------------------------------------
    private static BarcodeSymbology DetectSymbology(string barcode)
    {
        // Sadece rakamlardan oluşan değerler EAN/UPC sayılır
        if (barcode.All(char.IsDigit))
        {
            // Digit-only values are classified by length alone, with no check digit test:
            // "12345670" gives EAN8, "123456789012" gives UPCA, a five-digit value gives Unknown.
            return barcode.Length switch
            {
                13 => BarcodeSymbology.EAN13,
                8  => BarcodeSymbology.EAN8,
                12 => BarcodeSymbology.UPCA,
                _  => BarcodeSymbology.Unknown
            };
        }
        // Serbest character setine sahip barkodlar => Code128
        if (barcode.Length >= 1 && barcode.Length <= 80)
            return BarcodeSymbology.Code128;

        // Reached only for non-digit values longer than 80 characters, since ReadAsync rejects
        // empty input before calling this.
        return BarcodeSymbology.Unknown;
    }

    public void Dispose()
    {
        // This guard makes repeated Dispose calls harmless.
        if (_disposed) return;
        _port?.Dispose();
        _disposed = true;
    }
}
