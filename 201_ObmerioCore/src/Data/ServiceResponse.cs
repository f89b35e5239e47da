namespace Obmerio.Core.Data;

/// <summary>
/// Outcome of a service call: success flag, message text or resource key, details and the
/// exception behind a failure, with an untyped payload.
/// </summary>
public class ServiceResponse
{
    public bool IsSuccess { get; set; }
    public string? Message { get; set; }
    public string? MessageKey { get; set; }
    public string? Details { get; set; }
    public Exception? Exception { get; set; }
    public object? Data { get; set; }
}

/// <summary>
/// Typed form of <see cref="ServiceResponse"/>; Data is the same value as the base payload.
/// </summary>
public class ServiceResponse<T> : ServiceResponse
{
    public ServiceResponse()
    {
    }

    public ServiceResponse(bool isSuccess, string? messageKey)
    {
        IsSuccess = isSuccess;
        MessageKey = messageKey;
    }

    public new T? Data
    {
        get => base.Data is T data ? data : default;
        set => base.Data = value;
    }
}
