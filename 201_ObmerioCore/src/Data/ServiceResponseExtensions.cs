using Microsoft.Extensions.Logging;
using Obmerio.Core.Common;

namespace Obmerio.Core.Data;

/// <summary>
/// Provides convenience extensions for service response wrappers with notification and logging support.
/// </summary>
public static class ServiceResponseExtensions
{
    /// <summary>
    /// Ensures that the response is successful.
    /// </summary>
    /// <param name="response">The service response.</param>
    /// <param name="data">Receives the response data.</param>
    /// <returns><see langword="true"/> when the response is successful; otherwise, <see langword="false"/>.</returns>
    public static bool TryEnsureSuccess<T>(this ServiceResponse<T> response, out T data)
    {
        // A null response throws before data is assigned.
        ArgumentNullException.ThrowIfNull(response);

        // Data is assigned even on failure, so the out value may be null or stale when the method
        // returns false.
        data = response.Data!;

        // Only failures trigger logging and a user message; success has no side effects.
        if (!response.IsSuccess)
            NotifyFailure(response);

        return response.IsSuccess;
    }


    /// <summary>
    /// Attempts to get response data only when the response is successful.
    /// </summary>
    /// <param name="response">The service response.</param>
    /// <param name="data">Receives the response data.</param>
    /// <returns><see langword="true"/> when the response is successful; otherwise, <see langword="false"/>.</returns>
    public static bool TryGetData<T>(this ServiceResponse<T> response, out T data)
    {
        // Unlike TryEnsureSuccess, this never logs or notifies on failure.
        ArgumentNullException.ThrowIfNull(response);

        // The out value is set regardless of IsSuccess.
        data = response.Data!;
        return response.IsSuccess;
    }

    /// <summary>
    /// Ensures that the response is successful.
    /// </summary>
    public static bool TryEnsureSuccess(this ServiceResponse response)
    {

        // Any response that is not successful is reported through NotifyFailure before returning.
        ArgumentNullException.ThrowIfNull(response);
        if (!response.IsSuccess)
            NotifyFailure(response);

        return response.IsSuccess;
    }

    /// <summary>
    /// Returns whether the response is successful.
    /// </summary>
    public static bool TryGetData(this ServiceResponse response)
    {
        // This only reads the flag; nothing is logged or shown.
        ArgumentNullException.ThrowIfNull(response);
        return response.IsSuccess;
    }

    /// <summary>
    /// This reports a failure to the log and, when a message service is registered, to the user.
    /// Both steps quietly do nothing without a host.
    /// </summary>
    private static void NotifyFailure(ServiceResponse response)
    {
        // Fallback order is message, then exception message, then message key, then a fixed text.
        // An empty Message is used as is and is not skipped.
        string message =
            response.Message
            ?? response.Exception?.Message
            ?? response.MessageKey
            ?? "Service operation failed.";

        // Logging runs first, so the failure is recorded even when no message service is
        // available.
        LogFailure(response, message);

        // Without a host there is no service lookup, so the user is not notified.
        if (!HostManager.IsHostSet())
            return;

        if (!HostManager.TryGetService<IMessageService>(out IMessageService? messageService))
            return;

        // The null-forgiving operator relies on TryGetService returning true only with a non-null
        // service.
        messageService!.Show(new MessageEventArgs(message, response.Exception));

    }

    /// <summary>
    /// This logs under the full name of this class. It does nothing when there is no host or no
    /// logger factory.
    /// </summary>
    private static void LogFailure(ServiceResponse response, string message)
    {
        if (!HostManager.IsHostSet())
            return;

        if (!HostManager.TryGetService<ILoggerFactory>(out ILoggerFactory? loggerFactory))
            return;

        var logger = loggerFactory!.CreateLogger(typeof(ServiceResponseExtensions).FullName!);

        if (response.Exception != null)
        {
            // The exception is passed as the first argument so its stack trace is included in the
            // entry.
            logger.LogError(
                response.Exception,
                "Service response failed. Message: {Message}. MessageKey: {MessageKey}. Details: {Details}",
                message,
                response.MessageKey,
                response.Details);

            // The inner exception gets its own error entry so its trace is also recorded.
            if (response.Exception.InnerException != null)
            {
                logger.LogError(
                    response.Exception.InnerException,
                    "Inner exception");
            }

            // The return prevents a second, exception-free entry for the same failure.
            return;
        }

        // With no exception, only the text fields are logged.
        logger.LogError(
            "Service response failed. Message: {Message}. MessageKey: {MessageKey}. Details: {Details}",
            message,
            response.MessageKey,
            response.Details);
    }

    /// <summary>
    /// Sets the error exception and returns the same response.
    /// </summary>
    public static ServiceResponse<T> WithException<T>(this ServiceResponse<T> response, Exception? exception)
    {
        // All With methods mutate and return the same instance, so a shared response changes for
        // every holder.
        response.Exception = exception;
        return response;
    }

    /// <summary>
    /// Sets the error exception and returns the same response.
    /// </summary>
    public static ServiceResponse WithException(this ServiceResponse response, Exception? exception)
    {
        response.Exception = exception;
        return response;
    }

    /// <summary>
    /// Sets the message and returns the same response.
    /// </summary>
    public static ServiceResponse<T> WithMessage<T>(this ServiceResponse<T> response, string? message)
    {
        response.Message = message;
        return response;
    }

    /// <summary>
    /// Sets the message and returns the same response.
    /// </summary>
    public static ServiceResponse WithMessage(this ServiceResponse response, string? message)
    {
        response.Message = message;
        return response;
    }

    /// <summary>
    /// Sets the success state and returns the same response.
    /// </summary>
    public static ServiceResponse<T> WithSuccess<T>(this ServiceResponse<T> response, bool isSuccess)
    {
        response.IsSuccess = isSuccess;
        return response;
    }

    /// <summary>
    /// Sets the success state and returns the same response.
    /// </summary>
    public static ServiceResponse WithSuccess(this ServiceResponse response, bool isSuccess)
    {
        response.IsSuccess = isSuccess;
        return response;
    }

    /// <summary>
    /// Sets the response data and returns the same response.
    /// </summary>
    public static ServiceResponse<T> WithData<T>(this ServiceResponse<T> response, T? data)
    {
        // Data is set without touching IsSuccess.
        response.Data = data;
        return response;
    }

    /// <summary>
    /// Sets the response data and returns the same response.
    /// </summary>
    public static ServiceResponse WithData(this ServiceResponse response, object? data)
    {
        // This writes to Data on the non-generic response, so type checks are up to the reader.
        response.Data = data;
        return response;
    }

    /// <summary>
    /// Sets the details and returns the same response.
    /// </summary>
    public static ServiceResponse<T> WithDetails<T>(this ServiceResponse<T> response, string? details)
    {
        response.Details = details;
        return response;
    }


    /// <summary>
    /// Sets the message key and returns the same response.
    /// </summary>
    public static ServiceResponse<T> WithMessageKey<T>(
        this ServiceResponse<T> response,
        string? messageKey)
    {
        response.MessageKey = messageKey;
        return response;
    }

    /// <summary>
    /// Sets the message key and returns the same response.
    /// </summary>
    public static ServiceResponse WithMessageKey(
        this ServiceResponse response,
        string? messageKey)
    {
        response.MessageKey = messageKey;
        return response;
    }

    /// <summary>
    /// Sets success, message, and data in one call and returns the same response.
    /// </summary>
    public static ServiceResponse<T> With<T>(this ServiceResponse<T> response, bool isSuccess, string? message, T? data)
    {
        // Fields not named in the overload, such as Exception and Details, keep their earlier
        // values.
        response.IsSuccess = isSuccess;
        response.Message = message;
        response.Data = data;
        return response;
    }

    /// <summary>
    /// Sets success, message, and data in one call and returns the same response.
    /// </summary>
    public static ServiceResponse With(this ServiceResponse response, bool isSuccess, string? message, object? data)
    {
        response.IsSuccess = isSuccess;
        response.Message = message;
        response.Data = data;
        return response;
    }

    /// <summary>
    /// Sets success, message, message key, and data in one call and returns the same response.
    /// </summary>
    public static ServiceResponse<T> With<T>(
        this ServiceResponse<T> response,
        bool isSuccess,
        string? message,
        string? messageKey,
        T? data)
    {
        response.IsSuccess = isSuccess;
        response.Message = message;
        response.MessageKey = messageKey;
        response.Data = data;
        return response;
    }

    /// <summary>
    /// Sets success, message, message key, and data in one call and returns the same response.
    /// </summary>
    public static ServiceResponse With(
        this ServiceResponse response,
        bool isSuccess,
        string? message,
        string? messageKey,
        object? data)
    {
        response.IsSuccess = isSuccess;
        response.Message = message;
        response.MessageKey = messageKey;
        response.Data = data;
        return response;
    }

    /// <summary>
    /// Sets success, message, message key, exception, and data in one call and returns the same response.
    /// </summary>
    public static ServiceResponse<T> With<T>(
        this ServiceResponse<T> response,
        bool isSuccess,
        string? message,
        string? messageKey,
        Exception? exception,
        T? data)
    {
        // MessageKey and Exception are overwritten with null when null is passed.
        response.IsSuccess = isSuccess;
        response.Message = message;
        response.MessageKey = messageKey;
        response.Exception = exception;
        response.Data = data;
        return response;
    }

    /// <summary>
    /// Sets success, message, message key, exception, and data in one call and returns the same response.
    /// </summary>
    public static ServiceResponse With(
        this ServiceResponse response,
        bool isSuccess,
        string? message,
        string? messageKey,
        Exception? exception,
        object? data)
    {
        response.IsSuccess = isSuccess;
        response.Message = message;
        response.MessageKey = messageKey;
        response.Exception = exception;
        response.Data = data;
        return response;
    }

    /// <summary>
    /// Sets success, message, message key, and exception in one call and Returns the same response.
    /// </summary>
    public static ServiceResponse<T> With<T>(
        this ServiceResponse<T> response,
        bool isSuccess,
        string? message,
        string? messageKey,
        Exception? exception)
    {
        response.IsSuccess = isSuccess;
        response.Message = message;
        response.MessageKey = messageKey;
        response.Exception = exception;
        return response;
    }

    /// <summary>
    /// Sets success, message, message key, and exception in one call and Returns the same response.
    /// </summary>
    public static ServiceResponse With(
        this ServiceResponse response,
        bool isSuccess,
        string? message,
        string? messageKey,
        Exception? exception)
    {
        response.IsSuccess = isSuccess;
        response.Message = message;
        response.MessageKey = messageKey;
        response.Exception = exception;
        return response;
    }

    /// <summary>
    /// Sets success, message, and message key in one call and returns the same response.
    /// </summary>
    public static ServiceResponse<T> With<T>(
        this ServiceResponse<T> response,
        bool isSuccess,
        string? message,
        string? messageKey)
    {
        response.IsSuccess = isSuccess;
        response.Message = message;
        response.MessageKey = messageKey;
        return response;
    }

    /// <summary>
    /// Sets success, message, and message key in one call and returns the same response.
    /// </summary>
    public static ServiceResponse With(
        this ServiceResponse response,
        bool isSuccess,
        string? message,
        string? messageKey)
    {
        response.IsSuccess = isSuccess;
        response.Message = message;
        response.MessageKey = messageKey;
        return response;
    }

    /// <summary>
    /// Sets success and message in one call and returns the same response.
    /// </summary>
    public static ServiceResponse<T> With<T>(this ServiceResponse<T> response, bool isSuccess, string? message)
    {
        response.IsSuccess = isSuccess;
        response.Message = message;
        return response;
    }

    /// <summary>
    /// Sets success and message in one call and returns the same response.
    /// </summary>
    public static ServiceResponse With(this ServiceResponse response, bool isSuccess, string? message)
    {
        response.IsSuccess = isSuccess;
        response.Message = message;
        return response;
    }

    /// <summary>
    /// Sets only success in one call and returns the same response.
    /// </summary>
    public static ServiceResponse<T> With<T>(this ServiceResponse<T> response, bool isSuccess)
    {
        // Setting success to true leaves any earlier Exception and Message in place.
        response.IsSuccess = isSuccess;
        return response;
    }

    /// <summary>
    /// Sets only success in one call and returns the same response.
    /// </summary>
    public static ServiceResponse With(this ServiceResponse response, bool isSuccess)
    {
        response.IsSuccess = isSuccess;
        return response;
    }
    /// <summary>
    /// Sets only message in one call and returns the same response.
    /// </summary>
    public static ServiceResponse<T> With<T>(this ServiceResponse<T> response, string? message)
    {
        // This overload is chosen for a string argument and sets Message, not MessageKey.
        response.Message = message;
        return response;
    }

    /// <summary>
    /// Sets only message in one call and returns the same response.
    /// </summary>
    public static ServiceResponse With(this ServiceResponse response, string? message)
    {
        response.Message = message;
        return response;
    }
    /// <summary>
    /// Sets only exception in one call and returns the same response.
    /// </summary>
    public static ServiceResponse<T> With<T>(this ServiceResponse<T> response, Exception exception)
    {
        // Unlike WithException, this overload takes a non-nullable exception, so it cannot be used
        // to clear one.
        response.Exception = exception;
        return response;
    }

    /// <summary>
    /// Sets only exception in one call and returns the same response.
    /// </summary>
    public static ServiceResponse With(this ServiceResponse response, Exception exception)
    {
        response.Exception = exception;
        return response;
    }

    /// <summary>
    /// Creates a default non-generic response for fluent assignment.
    /// </summary>
    public static ServiceResponse New() => new();

    /// <summary>
    /// Creates a default generic response for fluent assignment.
    /// </summary>
    public static ServiceResponse<T> New<T>() => new();
}
