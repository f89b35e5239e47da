/*
 * Carries the editable values of an installment rule option. Once InitializeAsync has been
 * awaited, these values are checked by an InlineValidator assigned to ValidatorService. Only
 * TermCount and OptionName have rules; InstallmentRuleId, InterestRate and IsActive are accepted
 * as given.
 */
using FluentValidation;
using Obmerio.Core.Dtos;
using System;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.RuleOptions;

public class UpdateInstallmentRuleOptionInput : ValidatableDto<Guid>
{
    private Guid installmentRuleId;
    private string optionName;
    private int termCount;
    private decimal interestRate;
    private bool isActive;

    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();

        var validator = new InlineValidator<UpdateInstallmentRuleOptionInput>();

        // GreaterThan(0) rejects zero and negative values, so the default TermCount of 0 fails,
        // and 1 is the smallest accepted value.
        validator.RuleFor(x => x.TermCount)
            .GreaterThan(0)
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["TermCount"]));

        // OptionName starts as null, so it fails NotEmpty until it is set to text that is not
        // blank.
        validator.RuleFor(x => x.OptionName)
            .NotEmpty()
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["OptionName"]));

        ValidatorService = new ValidatorService<UpdateInstallmentRuleOptionInput>(validator, this);
    }

    public Guid InstallmentRuleId
    {
        get => installmentRuleId;
        set => SetProperty(ref installmentRuleId, value);
    }

    public string OptionName
    {
        get => optionName;
        set => SetProperty(ref optionName, value);
    }

    public int TermCount
    {
        get => termCount;
        set => SetProperty(ref termCount, value);
    }

    public decimal InterestRate
    {
        get => interestRate;
        set => SetProperty(ref interestRate, value);
    }

    public bool IsActive
    {
        get => isActive;
        set => SetProperty(ref isActive, value);
    }
}
