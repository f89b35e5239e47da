using FluentValidation;
using FluentValidation.Results;

namespace Obmerio.Core.Dtos;

/// <summary>
/// Runs a FluentValidation validator against one DTO instance and keeps the last result; IsValid
/// is false until a validation has run.
/// </summary>
public class ValidatorService<T> : IValidatorService
{
    private readonly T instance;
    private ValidationResult? result;

    /// <summary>
    /// Callers add further rules to the validator after construction (e.g. uniqueness checks).
    /// </summary>
    public AbstractValidator<T> Validator { get; }

    public ValidatorService(AbstractValidator<T> validator, T instance)
    {
        Validator = validator;
        this.instance = instance;
    }

    public ValidationResult Validate() => result = Validator.Validate(instance);

    public async Task<ValidationResult> ValidateAsync() => result = await Validator.ValidateAsync(instance);

    public bool IsValid => result?.IsValid ?? false;
}
