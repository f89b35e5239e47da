using System.ComponentModel;
using FluentValidation.Results;
using Obmerio.Core.ViewModels;

namespace Obmerio.Core.Dtos;

/// <summary>
/// Localizable DTO whose rules live in ValidatorService. Validation runs on every tracked
/// property change and on Invalidate; IsValid and the IDataErrorInfo members report the last
/// result. Without a ValidatorService the DTO is valid.
/// </summary>
public abstract class ValidatableDtoBase : LocalizableBase, IDataErrorInfo
{
    private ValidationResult? validationResult;

    public IValidatorService? ValidatorService { get; set; }

    public bool IsValid => ValidatorService?.IsValid ?? true;

    public string Error => validationResult == null
        ? string.Empty
        : string.Join(Environment.NewLine, validationResult.Errors.Select(e => e.ErrorMessage));

    public string this[string columnName] => validationResult == null
        ? string.Empty
        : string.Join(Environment.NewLine, validationResult.Errors.Where(e => e.PropertyName == columnName).Select(e => e.ErrorMessage));

    public async Task ValidateAsync()
    {
        if (ValidatorService == null)
            return;

        validationResult = await ValidatorService.ValidateAsync();
        OnPropertyChanged(nameof(IsValid));
        OnPropertyChanged(nameof(Error));
    }

    /// <summary>
    /// Validates the current values again, e.g. after a screen has loaded them.
    /// </summary>
    public virtual void Invalidate()
    {
        _ = ValidateAsync();
    }

    protected override Task OnValidate(object sender, PropertyChangedEventArgs e) => ValidateAsync();
}
