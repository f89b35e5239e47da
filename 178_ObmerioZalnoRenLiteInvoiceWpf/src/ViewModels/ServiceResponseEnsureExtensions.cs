using Obmerio.Core.Data;

namespace Obmerio.ZalnoRen.Lite.Invoice.Wpf.ViewModels;

internal static class ServiceResponseEnsureExtensions
{
    /// <summary>
    /// Returns the response when it succeeded and throws its failure otherwise.
    /// </summary>
    public static ServiceResponse<T> EnsureSuccess<T>(this ServiceResponse<T> response) =>
        response.IsSuccess ? response : throw response.Exception ?? new InvalidOperationException(response.Message);
}
