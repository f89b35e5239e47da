/*
 * Holds one option of an installment rule, with a term count, an interest rate and an active flag,
 * each set through SetProperty on a backing field. No validation rules are declared here.
 */
using Obmerio.Core.Dtos;
using System;

namespace Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.RuleOptions;

public class InstallmentRuleOptionDto : ValidatableDto<Guid>
{
    private Guid installmentRuleId;
    private string ruleName;
    private string optionName;
    /// <summary>
    /// A fresh instance has TermCount 0, InterestRate 0 and IsActive false.
    /// </summary>
    private int termCount;
    private decimal interestRate;
    private bool isActive;

    /// <summary>
    /// InternalId is an auto-property and bypasses SetProperty, unlike the other properties.
    /// </summary>
    public int InternalId { get; set; }

    public Guid InstallmentRuleId
    {
        get => installmentRuleId;
        set => SetProperty(ref installmentRuleId, value);
    }

    public string RuleName
    {
        get => ruleName;
        set => SetProperty(ref ruleName, value);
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
