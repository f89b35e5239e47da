using Obmerio.Protector.Enums;

namespace Obmerio.Protector.Models.Utils;

/// <summary>
///     Status of a license load, the license read (null when the file could not be read) and the
///     error that made it fail, if any.
/// </summary>
public class LicenseLoadResult<T>(LicenseStatus status, T? license, Exception? exception)
    where T : class
{
    public LicenseStatus Status { get; } = status;

    public T? License { get; } = license;

    public Exception? Exception { get; } = exception;
}
