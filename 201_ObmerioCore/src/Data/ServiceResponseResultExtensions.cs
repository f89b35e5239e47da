namespace Obmerio.Core.Data;

/// <summary>
/// Extension form of ServiceResponseBuilder.FromResult for repositories and app services.
/// </summary>
public static class ServiceResponseResultExtensions
{
    /// <summary>
    /// Keeps the status, messages and exception of the response and carries the given data.
    /// </summary>
    public static ServiceResponse<T> FromResult<T>(this ServiceResponse response, T data)
        => ServiceResponseBuilder.FromResult(response, data);
}
