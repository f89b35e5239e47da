/*
 * Declares FluentValidation checks in sync and async forms, plus an IsValid flag.
 */
using FluentValidation.Results;

namespace Obmerio.Core.Dtos;

public interface IValidatorService
{
    ValidationResult Validate();
    Task<ValidationResult> ValidateAsync();

    bool IsValid { get; }
}
