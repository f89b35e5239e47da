/*
 * Outcome of a weight read, usually built through the Success or Failure factories.
 */
namespace Obmerio.Devices.Scale.Models;

public sealed record ScaleWeightReadResult(
    bool IsSuccess,
    string Code,
    string Message,
    decimal? Weight = null,
    string? Unit = null,
    bool IsStable = false,
    string? ExternalCode = null)
{
    /// <summary>
    /// Sets Code to "Success" and defaults to kilograms and a stable reading.
    /// </summary>
    public static ScaleWeightReadResult Success(decimal weight, string unit = "kg", bool isStable = true) =>
        new(true, "Success", "Weight read successfully.", weight, unit, isStable);

    /// <summary>
    /// Leaves weight and unit null and stability false.
    /// </summary>
    public static ScaleWeightReadResult Failure(string code, string message, string? externalCode = null) =>
        new(false, code, message, null, null, false, externalCode);
}
