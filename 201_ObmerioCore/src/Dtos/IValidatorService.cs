using FluentValidation.Results;
using System.Threading.Tasks;

namespace Obmerio.Core.Dtos;

/// <summary>
/// Application service contract exposing a DTO validation operation.
/// </summary>
public interface IValidatorService
{

    /// <summary>
    /// Validates the DTO and returns a structured validation result.
    /// </summary>
    /// <returns>Validation result containing field-level errors when validation fails.</returns>
    ValidationResult Validate();

    /// <summary>
    /// This is the async counterpart of Validate, with the same result shape.
    /// </summary>
    Task<ValidationResult> ValidateAsync();

    /// <summary>
    /// IsValid is read-only, so it reflects state from the implementation.
    /// </summary>
    bool IsValid { get; }
}
