/*
 * Contract for a scale driver: connecting, maintaining PLU records and label templates, reading
 * weight and pulling diagnostics, each asynchronous and cancellable.
 */
using Obmerio.Devices.Scale.Models;

namespace Obmerio.Devices.Scale.Abstractions;

public interface IScaleDevice
{
    string Brand { get; }
    string Model { get; }

    ValueTask<ScaleOperationResult> ConnectAsync(CancellationToken cancellationToken = default);

    ValueTask<ScaleOperationResult> DisconnectAsync(CancellationToken cancellationToken = default);

    ValueTask<ScaleOperationResult> UpsertPluAsync(ScalePluDefinition pluDefinition, CancellationToken cancellationToken = default);

    /// <summary>
    /// Removes a PLU by its code alone, while UpsertPluAsync takes the full definition.
    /// </summary>
    ValueTask<ScaleOperationResult> DeletePluAsync(string pluCode, CancellationToken cancellationToken = default);

    ValueTask<ScaleOperationResult> PushLabelTemplateAsync(ScaleLabelTemplate template, CancellationToken cancellationToken = default);

    /// <summary>
    /// Returns a weight-specific result carrying weight, unit and stability alongside success.
    /// </summary>
    ValueTask<ScaleWeightReadResult> ReadWeightAsync(CancellationToken cancellationToken = default);

    ValueTask<ScaleDiagnosticsResult> PullDiagnosticsAsync(CancellationToken cancellationToken = default);
}
