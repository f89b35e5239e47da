using Obmerio.Core.Common;

namespace Obmerio.Core.Data;

/// <summary>
/// Provides a small factory/builder API for service responses.
/// </summary>
public static class ServiceResponseBuilder
{
    /// <summary>
    /// Creates a successful service response.
    /// </summary>
    public static ServiceResponse Success(string? message = null, string? messageKey = null)
    {
        // Details, Exception and Data stay at their defaults; only the success flag and message
        // fields are set.
        return new ServiceResponse
        {
            IsSuccess = true,
            Message = message,
            MessageKey = messageKey
        };
    }

    /// <summary>
    /// Creates a failed service response.
    /// </summary>
    public static ServiceResponse Failure(string? message = null, string? messageKey = null, string? details = null)
    {
        // Only Failure sets Details. No FromResult or FromException overload copies it from a base
        // response.
        return new ServiceResponse
        {
            IsSuccess = false,
            Message = message,
            MessageKey = messageKey,
            Details = details
        };
    }

    /// <summary>
    /// Creates a successful generic service response.
    /// </summary>
    public static ServiceResponse<T> Success<T>(T data, string? message = null, string? messageKey = null)
    {
        // Data is stored as given, so null is allowed for reference types.
        return new ServiceResponse<T>
        {
            IsSuccess = true,
            Data = data,
            Message = message,
            MessageKey = messageKey
        };
    }

    /// <summary>
    /// Creates a failed generic service response.
    /// </summary>
    public static ServiceResponse<T> Failure<T>(string? message = null, string? messageKey = null, string? details = null)
    {
        // Data is left at default(T), so callers must check IsSuccess before reading it.
        return new ServiceResponse<T>
        {
            IsSuccess = false,
            Message = message,
            MessageKey = messageKey,
            Details = details
        };
    }

    /// <summary>
    /// Creates a failed generic service response from an exception.
    /// </summary>
    public static ServiceResponse<T> FromException<T>(System.Exception exception, string? message = null, string? messageKey = null)
    {
        // IsSuccess is always false, whatever kind of exception is passed. Message stays null
        // unless given, and NotifyFailure then falls back to the exception message.
        return new ServiceResponse<T>
        {
            IsSuccess = false,
            Exception = exception,
            Message = message,
            MessageKey = messageKey
        };
    }

    /// <summary>
    /// Creates a failed service response from an exception.
    /// </summary>
    public static ServiceResponse FromException(System.Exception exception, string? message = null, string? messageKey = null)
    {
        // This is the non-generic twin of the overload above, with the same rules and no Data.
        return new ServiceResponse
        {
            IsSuccess = false,
            Exception = exception,
            Message = message,
            MessageKey = messageKey
        };
    }

    /// <summary>
    /// Creates a generic service response from an operation result and explicit success state.
    /// </summary>
    public static ServiceResponse<T> FromResult<T>(T data, bool isSuccess, string? message = null, string? messageKey = null)
    {
        // The caller decides IsSuccess, so a response can carry data and still report failure.
        return new ServiceResponse<T>
        {
            IsSuccess = isSuccess,
            Data = data,
            Message = message,
            MessageKey = messageKey
        };
    }

    /// <summary>
    /// Creates a service response from an operation success state.
    /// </summary>
    public static ServiceResponse FromResult(bool isSuccess, string? message = null, string? messageKey = null)
    {
        // This produces the same shape as Success or Failure without Details.
        return new ServiceResponse
        {
            IsSuccess = isSuccess,
            Message = message,
            MessageKey = messageKey
        };
    }

    /// <summary>
    /// Creates a generic service response from a base response metadata object and data.
    /// </summary>
    public static ServiceResponse<T> FromResult<T>(T data, ServiceResponse baseResponse)
    {
        // This copies IsSuccess, Message, MessageKey and Exception from baseResponse, but not its
        // Details. A null baseResponse throws NullReferenceException.
        return new ServiceResponse<T>
        {
            IsSuccess = baseResponse.IsSuccess,
            Data = data,
            Message = baseResponse.Message,
            MessageKey = baseResponse.MessageKey,
            Exception = baseResponse.Exception
        };
    }

    /// <summary>
    /// Copies metadata from an existing response into a new non-generic response.
    /// </summary>
    public static ServiceResponse FromResult(ServiceResponse baseResponse)
    {
        // This makes a new object, so later With calls on the copy leave baseResponse unchanged.
        // Details is dropped.
        return new ServiceResponse
        {
            IsSuccess = baseResponse.IsSuccess,
            Message = baseResponse.Message,
            MessageKey = baseResponse.MessageKey,
            Exception = baseResponse.Exception
        };
    }

    /// <summary>
    /// Copies metadata from a non-generic response into a generic response while replacing the data payload.
    /// </summary>
    public static ServiceResponse<T> FromResult<T>(ServiceResponse baseResponse, T data)
    {
        // This does the same as FromResult(data, baseResponse) with the arguments in the other
        // order.
        return new ServiceResponse<T>
        {
            IsSuccess = baseResponse.IsSuccess,
            Data = data,
            Message = baseResponse.Message,
            MessageKey = baseResponse.MessageKey,
            Exception = baseResponse.Exception
        };
    }

    /// <summary>
    /// Copies metadata from a response while replacing the success state.
    /// </summary>
    public static ServiceResponse FromResult(ServiceResponse baseResponse, bool isSuccess)
    {
        // Only the success flag is overridden; the message and exception are kept even when they
        // contradict the new state.
        return new ServiceResponse
        {
            IsSuccess = isSuccess,
            Message = baseResponse.Message,
            MessageKey = baseResponse.MessageKey,
            Exception = baseResponse.Exception
        };
    }

    /// <summary>
    /// Copies metadata from a response into a generic response while replacing the data and success state.
    /// </summary>
    public static ServiceResponse<T> FromResult<T>(ServiceResponse baseResponse, T data, bool isSuccess)
    {
        // Data and IsSuccess come from the arguments; the message metadata and exception come from
        // baseResponse.
        return new ServiceResponse<T>
        {
            IsSuccess = isSuccess,
            Data = data,
            Message = baseResponse.Message,
            MessageKey = baseResponse.MessageKey,
            Exception = baseResponse.Exception
        };
    }

    /// <summary>
    /// Copies metadata from a response while replacing its message.
    /// </summary>
    public static ServiceResponse FromResult(ServiceResponse baseResponse, bool isSuccess, string message)
    {
        // Message replaces baseResponse.Message entirely. A null here is not possible by
        // signature, but an empty string would stop NotifyFailure from falling back.
        return new ServiceResponse
        {
            IsSuccess = isSuccess,
            Message = message,
            MessageKey = baseResponse.MessageKey,
            Exception = baseResponse.Exception
        };
    }

    /// <summary>
    /// Copies metadata from a response into a generic response while replacing its message.
    /// </summary>
    public static ServiceResponse<T> FromResult<T>(ServiceResponse baseResponse, T data, bool isSuccess, string message)
    {
        // This is the generic form of the overload above, with Data supplied by the caller.
        return new ServiceResponse<T>
        {
            IsSuccess = isSuccess,
            Data = data,
            Message = message,
            MessageKey = baseResponse.MessageKey,
            Exception = baseResponse.Exception
        };
    }

    /// <summary>
    /// Copies metadata from a response and marks it failed with an exception.
    /// </summary>
    public static ServiceResponse<T> FromException<T>(ServiceResponse baseResponse, System.Exception exception)
    {
        // The original exception on baseResponse is discarded and replaced. Data is reset to
        // default.
        return new ServiceResponse<T>
        {
            IsSuccess = false,
            Data = default,
            Message = baseResponse.Message,
            MessageKey = baseResponse.MessageKey,
            Exception = exception
        };
    }

    /// <summary>
    /// Copies metadata from a response and marks it failed with an exception.
    /// </summary>
    public static ServiceResponse FromException(ServiceResponse baseResponse, System.Exception exception)
    {
        // IsSuccess is forced false even if baseResponse was successful.
        return new ServiceResponse
        {
            IsSuccess = false,
            Message = baseResponse.Message,
            MessageKey = baseResponse.MessageKey,
            Exception = exception
        };
    }

    /// <summary>
    /// Copies metadata from a response, marks it failed, and changes its message.
    /// </summary>
    public static ServiceResponse<T> FromException<T>(ServiceResponse baseResponse, System.Exception exception, string message)
    {
        // Message and exception both come from the arguments; only MessageKey survives from
        // baseResponse.
        return new ServiceResponse<T>
        {
            IsSuccess = false,
            Data = default,
            Message = message,
            MessageKey = baseResponse.MessageKey,
            Exception = exception
        };
    }

    /// <summary>
    /// Copies metadata from a response, marks it failed, and changes its message.
    /// </summary>
    public static ServiceResponse FromException(ServiceResponse baseResponse, System.Exception exception, string message)
    {
        // This is the non-generic twin of the overload above.
        return new ServiceResponse
        {
            IsSuccess = false,
            Message = message,
            MessageKey = baseResponse.MessageKey,
            Exception = exception
        };
    }

    /// <summary>
    /// Copies metadata from a response, replaces its data, and attaches an exception.
    /// </summary>
    public static ServiceResponse<T> FromResult<T>(ServiceResponse baseResponse, T data, System.Exception exception)
    {
        // IsSuccess is copied, not forced false, so a successful response can carry an exception.
        return new ServiceResponse<T>
        {
            IsSuccess = baseResponse.IsSuccess,
            Data = data,
            Message = baseResponse.Message,
            MessageKey = baseResponse.MessageKey,
            Exception = exception
        };
    }

    /// <summary>
    /// Copies metadata from a response and attaches an exception.
    /// </summary>
    public static ServiceResponse FromResult(ServiceResponse baseResponse, System.Exception exception)
    {
        // Attaching an exception does not change IsSuccess.
        return new ServiceResponse
        {
            IsSuccess = baseResponse.IsSuccess,
            Message = baseResponse.Message,
            MessageKey = baseResponse.MessageKey,
            Exception = exception
        };
    }

    /// <summary>
    /// Copies metadata from a response into a generic response while replacing data, success state, and exception.
    /// </summary>
    public static ServiceResponse<T> FromResult<T>(ServiceResponse baseResponse, T data, bool isSuccess, System.Exception exception)
    {
        // All fields except MessageKey come from the arguments.
        return new ServiceResponse<T>
        {
            IsSuccess = isSuccess,
            Data = data,
            Message = baseResponse.Message,
            MessageKey = baseResponse.MessageKey,
            Exception = exception
        };
    }

    /// <summary>
    /// Copies metadata from a response while replacing success state and exception.
    /// </summary>
    public static ServiceResponse FromResult(ServiceResponse baseResponse, bool isSuccess, System.Exception exception)
    {
        // This is the non-generic twin, and Details is not carried over.
        return new ServiceResponse
        {
            IsSuccess = isSuccess,
            Message = baseResponse.Message,
            MessageKey = baseResponse.MessageKey,
            Exception = exception
        };
    }

    /// <summary>
    /// Copies metadata from a response into a generic response while replacing data, success state, message, and exception.
    /// </summary>
    public static ServiceResponse<T> FromResult<T>(ServiceResponse baseResponse, T data, bool isSuccess, string? message, System.Exception exception)
    {
        // Message may be null here, which lets NotifyFailure fall back to the exception message.
        return new ServiceResponse<T>
        {
            IsSuccess = isSuccess,
            Data = data,
            Message = message,
            MessageKey = baseResponse.MessageKey,
            Exception = exception
        };
    }

    /// <summary>
    /// Copies metadata from a response while replacing success state, message, and exception.
    /// </summary>
    public static ServiceResponse FromResult(ServiceResponse baseResponse, bool isSuccess, string? message, System.Exception exception)
    {
        // This is the non-generic twin of the overload above.
        return new ServiceResponse
        {
            IsSuccess = isSuccess,
            Message = message,
            MessageKey = baseResponse.MessageKey,
            Exception = exception
        };
    }
    /// <summary>
    /// Creates a generic service response from an operation result, success state, message ,exception and message key.
    /// </summary>
    public static ServiceResponse<T> FromResult<T>(
        T data,
        bool isSuccess,
        string? message,
        System.Exception exception,
        string? messageKey = null)
    {
        // This builds everything from the arguments with no base response. A call with a success
        // flag of true plus an exception is allowed.
        return new ServiceResponse<T>
        {
            IsSuccess = isSuccess,
            Data = data,
            Message = message,
            MessageKey = messageKey,
            Exception = exception
        };
    }

    /// <summary>
    /// Creates a service response from an operation result, success state, message ,exception and message key.
    /// </summary>
    public static ServiceResponse FromResult(
        bool isSuccess,
        string? message,
        System.Exception exception,
        string? messageKey = null)
    {
        // This is the non-generic twin of the overload above.
        return new ServiceResponse
        {
            IsSuccess = isSuccess,
            Message = message,
            MessageKey = messageKey,
            Exception = exception
        };
    }

    /// <summary>
    /// Creates a generic service response from an exception with message, success state, and optional message key.
    /// </summary>
    public static ServiceResponse<T> FromException<T>(
        System.Exception exception,
        string? message,
        bool isSuccess,
        string? messageKey = null)
    {
        // Unlike most FromException overloads, the caller chooses IsSuccess. Data is always
        // default.
        return new ServiceResponse<T>
        {
            IsSuccess = isSuccess,
            Data = default,
            Message = message,
            MessageKey = messageKey,
            Exception = exception
        };
    }

    /// <summary>
    /// Creates a service response from an exception with message, success state, and optional message key.
    /// </summary>
    public static ServiceResponse FromException(
        System.Exception exception,
        string? message,
        bool isSuccess,
        string? messageKey = null)
    {
        // This is the non-generic twin of the overload above.
        return new ServiceResponse
        {
            IsSuccess = isSuccess,
            Message = message,
            MessageKey = messageKey,
            Exception = exception
        };
    }

    /// <summary>
    /// Creates a generic service response from an exception without message text.
    /// </summary>
    public static ServiceResponse<T> FromException<T>(
        System.Exception exception,
        bool isSuccess,
        string? messageKey = null)
    {
        // Message is null, so displayed failure text falls back to the exception message.
        return new ServiceResponse<T>
        {
            IsSuccess = isSuccess,
            Data = default,
            Message = null,
            MessageKey = messageKey,
            Exception = exception
        };
    }

    /// <summary>
    /// Creates a service response from an exception without message text.
    /// </summary>
    public static ServiceResponse FromException(
        System.Exception exception,
        bool isSuccess,
        string? messageKey = null)
    {
        // This is the non-generic twin of the overload above.
        return new ServiceResponse
        {
            IsSuccess = isSuccess,
            Message = null,
            MessageKey = messageKey,
            Exception = exception
        };
    }

    /// <summary>
    /// Creates a failed generic service response from an exception without message text or message key.
    /// </summary>
    public static ServiceResponse<T> FromException<T>(System.Exception exception)
    {
        // This is the simplest failure form; NotifyFailure would show the exception's own message.
        return new ServiceResponse<T>
        {
            IsSuccess = false,
            Data = default,
            Message = null,
            MessageKey = null,
            Exception = exception
        };
    }

    /// <summary>
    /// Creates a failed service response from an exception without message text or message key.
    /// </summary>
    public static ServiceResponse FromException(System.Exception exception)
    {
        // This is the non-generic twin of the overload above.
        return new ServiceResponse
        {
            IsSuccess = false,
            Message = null,
            MessageKey = null,
            Exception = exception
        };
    }

    /// <summary>
    /// Creates a generic service response from data and success state.
    /// </summary>
    public static ServiceResponse<T> FromResult<T>(T data, bool isSuccess, string? messageKey = null)
    {
        // The third string is taken as messageKey, not message, unlike the four-parameter
        // FromResult.
        return new ServiceResponse<T>
        {
            IsSuccess = isSuccess,
            Data = data,
            Message = null,
            MessageKey = messageKey
        };
    }

    /// <summary>
    /// Creates a service response from a success state.
    /// </summary>
    public static ServiceResponse FromResult(bool isSuccess, string? messageKey = null)
    {
        // The string argument is a message key; Message is always null.
        return new ServiceResponse
        {
            IsSuccess = isSuccess,
            Message = null,
            MessageKey = messageKey
        };
    }

    /// <summary>
    /// Creates a successful generic service response from data only.
    /// </summary>
    public static ServiceResponse<T> FromResult<T>(T data, string? messageKey = null)
    {
        // IsSuccess is always true, even when data is null.
        return new ServiceResponse<T>
        {
            IsSuccess = true,
            Data = data,
            Message = null,
            MessageKey = messageKey
        };
    }

    /// <summary>
    /// Creates a successful service response.
    /// </summary>
    public static ServiceResponse FromResult(string? messageKey = null)
    {
        // The optional string is a message key, not display text.
        return new ServiceResponse
        {
            IsSuccess = true,
            Message = null,
            MessageKey = messageKey
        };
    }

    /// <summary>
    /// Creates a successful generic service response from data only without message metadata.
    /// </summary>
    public static ServiceResponse<T> FromResult<T>(T data)
    {
        // Success with only a payload, and no message text.
        return new ServiceResponse<T>
        {
            IsSuccess = true,
            Data = data,
            Message = null,
            MessageKey = null
        };
    }

    /// <summary>
    /// Creates a successful service response without message metadata.
    /// </summary>
    public static ServiceResponse FromResult()
    {
        // Success with no payload and no message text.
        return new ServiceResponse
        {
            IsSuccess = true,
            Message = null,
            MessageKey = null
        };
    }

    /// <summary>
    /// Creates a failed generic service response from an exception with optional message key.
    /// </summary>
    public static ServiceResponse<T> FromException<T>(
        System.Exception exception,
        string? messageKey = null)
    {
        // IsSuccess is false; the optional string is a message key.
        return new ServiceResponse<T>
        {
            IsSuccess = false,
            Data = default,
            Message = null,
            MessageKey = messageKey,
            Exception = exception
        };
    }

    /// <summary>
    /// Creates a failed service response from an exception with optional message key.
    /// </summary>
    public static ServiceResponse FromException(
        System.Exception exception,
        string? messageKey = null)
    {
        // This is the non-generic twin of the overload above.
        return new ServiceResponse
        {
            IsSuccess = false,
            Message = null,
            MessageKey = messageKey,
            Exception = exception
        };
    }
}
