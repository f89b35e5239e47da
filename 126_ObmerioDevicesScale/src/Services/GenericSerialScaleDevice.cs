/*
 * Drives a scale that streams weight lines over a serial port. ConnectAsync opens a SerialPort
 * from the settings, ReadWeightAsync reads one newline-terminated frame and parses sign, number
 * and unit from its end, and DisconnectAsync or Dispose close it. The single _port field is the
 * shared state, and reading without a successful connect returns NotConnected. Failures come back
 * as result codes rather than exceptions, except cancellation during a read.
 */
using System.Globalization;
using System.IO.Ports;
using System.Text.RegularExpressions;
using Obmerio.Devices.Scale.Abstractions;
using Obmerio.Devices.Scale.Models;
using Obmerio.Devices.Scale.Settings;

namespace Obmerio.Devices.Scale.Services;

/// <summary>
/// Seri porttan sürekli ağırlık gönderen genel terazi (ScaleSettings: port adı, baud).
/// Her satır bir çerçevedir, ör. "ST,GS,+  1.250kg": ST kararlı, US kararsız, OL aşırı yük.
/// Bu tür terazi PLU ve etiket belleği taşımaz; o işlemler NotSupported döner.
/// </summary>
public sealed class GenericSerialScaleDevice(ScaleSettings settings) : IScaleDevice, IDisposable
{
    /// <summary>
    /// Anchored at the end of the line, so status prefixes are skipped. For "ST,GS,+  1.250kg",
    /// group 1 is "+", group 2 is "1.250" and group 3 is "kg"; a frame with no trailing number does
    /// not match.
    /// </summary>
    private static readonly Regex WeightPattern = new(@"([+-]?)\s*(\d+(?:[.,]\d+)?)\s*([A-Za-z]*)\s*$");

    private readonly ScaleSettings _settings = settings ?? throw new ArgumentNullException(nameof(settings));
    private SerialPort? _port;

    public string Brand => _settings.ScaleBrand ?? "Generic";
    public string Model => "Serial Scale";

    public ValueTask<ScaleOperationResult> ConnectAsync(CancellationToken cancellationToken = default)
    {
        try
        {
            if (_port?.IsOpen == true)
                return ValueTask.FromResult(ScaleOperationResult.Success("AlreadyConnected", "Already connected."));

            if (string.IsNullOrWhiteSpace(_settings.ScalePortName))
                return ValueTask.FromResult(ScaleOperationResult.Failure("NoPortName", "ScalePortName is not configured."));

            // With ReadTimeout 2000, a ReadLine that gets no newline throws TimeoutException after
            // two seconds, and ReadWeightAsync turns that into a Timeout result.
            _port = new SerialPort(_settings.ScalePortName, _settings.ScaleBaudRate) { ReadTimeout = 2000, NewLine = "\n" };
            _port.Open();
            return ValueTask.FromResult(ScaleOperationResult.Success());
        }
        catch (Exception ex)
        {
            return ValueTask.FromResult(ScaleOperationResult.Failure("ConnectError", ex.Message));
        }
    }

    public ValueTask<ScaleOperationResult> DisconnectAsync(CancellationToken cancellationToken = default)
    {
        // Close keeps the SerialPort object, so a later ConnectAsync sees it closed and builds a
        // new one.
        _port?.Close();
        return ValueTask.FromResult(ScaleOperationResult.Success());
    }

    public ValueTask<ScaleOperationResult> UpsertPluAsync(ScalePluDefinition pluDefinition, CancellationToken cancellationToken = default) =>
        ValueTask.FromResult(ScaleOperationResult.Failure("NotSupported", "A generic serial scale holds no PLU memory."));

    public ValueTask<ScaleOperationResult> DeletePluAsync(string pluCode, CancellationToken cancellationToken = default) =>
        ValueTask.FromResult(ScaleOperationResult.Failure("NotSupported", "A generic serial scale holds no PLU memory."));

    public ValueTask<ScaleOperationResult> PushLabelTemplateAsync(ScaleLabelTemplate template, CancellationToken cancellationToken = default) =>
        ValueTask.FromResult(ScaleOperationResult.Failure("NotSupported", "A generic serial scale prints no labels."));

    /// <summary>
    /// Porttan bir çerçeve okur; ağırlığı, birimi ve kararlılığı döndürür.
    /// </summary>
    public async ValueTask<ScaleWeightReadResult> ReadWeightAsync(CancellationToken cancellationToken = default)
    {
        if (_port is null || !_port.IsOpen)
            return ScaleWeightReadResult.Failure("NotConnected", "Scale is not connected.");

        try
        {
            // ReadLine blocks, so it runs on the thread pool. The token only stops the task from
            // starting, not a read already waiting. Trim drops a trailing carriage return left by
            // lines that end in \r\n.
            var frame = (await Task.Run(() => _port.ReadLine(), cancellationToken).ConfigureAwait(false)).Trim();

            // Checked before parsing, so an OL frame is reported as Overload whatever number it
            // carries.
            if (frame.StartsWith("OL", StringComparison.OrdinalIgnoreCase))
                return ScaleWeightReadResult.Failure("Overload", "Scale reports overload.", frame);

            var match = WeightPattern.Match(frame);
            if (!match.Success)
                return ScaleWeightReadResult.Failure("InvalidFrame", $"Unreadable frame: '{frame}'.", frame);

            // Commas become dots before an invariant parse, so "1,250" and "1.250" both give
            // 1.250. A leading "-" then negates the value, e.g. "-0.5" gives -0.5.
            var weight = decimal.Parse(match.Groups[2].Value.Replace(',', '.'), CultureInfo.InvariantCulture);
            if (match.Groups[1].Value == "-")
                weight = -weight;

            // A frame without a unit is reported in kg. Any prefix other than ST, such as US,
            // counts as unstable.
            var unit = match.Groups[3].Value.Length > 0 ? match.Groups[3].Value.ToLowerInvariant() : "kg";
            var isStable = frame.StartsWith("ST", StringComparison.OrdinalIgnoreCase);
            return ScaleWeightReadResult.Success(weight, unit, isStable);
        }
        catch (TimeoutException)
        {
            return ScaleWeightReadResult.Failure("Timeout", "No weight frame arrived in time.");
        }
        catch (Exception ex) when (ex is not OperationCanceledException)
        {
            // The filter lets OperationCanceledException reach the caller, while every other
            // error, including a parse overflow, becomes ReadError.
            return ScaleWeightReadResult.Failure("ReadError", ex.Message);
        }
    }

    public ValueTask<ScaleDiagnosticsResult> PullDiagnosticsAsync(CancellationToken cancellationToken = default)
    {
        var isOpen = _port?.IsOpen == true;
        return ValueTask.FromResult(new ScaleDiagnosticsResult(isOpen, isOpen ? "Connected." : "Not connected.",
            new Dictionary<string, string>
            {
                ["Port"] = _settings.ScalePortName ?? string.Empty,
                ["BaudRate"] = _settings.ScaleBaudRate.ToString()
            }));
    }

    public void Dispose()
    {
        _port?.Dispose();
        _port = null;
    }
}
