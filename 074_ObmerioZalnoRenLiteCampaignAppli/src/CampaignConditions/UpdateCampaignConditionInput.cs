/*
 * Carries the input for updating one campaign condition and validates it according to its
 * condition type. InitializeAsync builds conditional rules that ask the Requires helpers which
 * fields the current ConditionTypeCode needs. For TimeRange, ValueText is parsed by
 * IsValidTimeRange and IsOrderedTimeRange. The finished validator is attached through
 * ValidatorService, and TargetEntityType is trimmed before being stored.
 */
using System;
using System.Threading.Tasks;
using FluentValidation;
using Obmerio.Core.Dtos;

namespace Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignConditions;

public class UpdateCampaignConditionInput : ValidatableDto<Guid>
{
    /// <summary>
    /// The defaults are BasketAmount with GreaterThanOrEqual, a type that needs an operator and a
    /// decimal value.
    /// </summary>
    private string conditionTypeCode = "BasketAmount";
    private Guid campaignId;
    private string? operatorCode = "GreaterThanOrEqual";
    private decimal? valueDecimal;
    private string? valueText;
    private string? targetEntityType;
    private Guid? targetEntityId;
    private int groupNo;
    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();
        var inlineValidator = new InlineValidator<UpdateCampaignConditionInput>();

        inlineValidator.RuleFor(x => x.CampaignId)
            .NotEmpty()
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["CampaignId"]));

        inlineValidator.RuleFor(x => x.ConditionTypeCode)
            .NotEmpty()
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["ConditionTypeCode"]));

        inlineValidator.RuleFor(x => x.OperatorCode)
            .NotEmpty()
            .When(x => RequiresOperator(x.ConditionTypeCode))
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["OperatorCode"]));

        // RequiresValueText is the exact complement of RequiresValueDecimal, so every type code
        // needs either ValueDecimal or ValueText, never both. BasketAmount needs the decimal and
        // CouponCode needs the text. An empty or unknown code falls on the decimal side and also
        // needs an operator.
        inlineValidator.RuleFor(x => x.ValueDecimal)
            .NotEmpty()
            .When(x => RequiresValueDecimal(x.ConditionTypeCode))
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["ValueDecimal"]));

        inlineValidator.RuleFor(x => x.ValueText)
            .NotEmpty()
            .When(x => RequiresValueText(x.ConditionTypeCode))
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["ValueText"]));

        // Both TimeRange checks share one message, so a malformed value such as "08:00" fails both
        // and reports the message twice. A null value fails the NotEmpty rule above as well.
        inlineValidator.RuleFor(x => x.ValueText)
            .Must(IsValidTimeRange)
            .When(x => x.ConditionTypeCode == "TimeRange")
            .WithMessage(L["Campaign_TimeRangeValidation"]);

        inlineValidator.RuleFor(x => x.ValueText)
            .Must(IsOrderedTimeRange)
            .When(x => x.ConditionTypeCode == "TimeRange")
            .WithMessage(L["Campaign_TimeRangeValidation"]);

        // ProductQuantity and ProductAmount are also decimal-side types, so these conditions need
        // OperatorCode, ValueDecimal and TargetEntityId together.
        inlineValidator.RuleFor(x => x.TargetEntityId)
            .NotEmpty()
            .When(x => RequiresTargetEntityId(x.ConditionTypeCode))
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["TargetEntityId"]));

        ValidatorService = new ValidatorService<UpdateCampaignConditionInput>(inlineValidator, this);
    }

    public Guid CampaignId
    {
        get => campaignId;
        set => SetProperty(ref campaignId, value);
    }

    public string ConditionTypeCode
    {
        get => conditionTypeCode;
        set => SetProperty(ref conditionTypeCode, value);
    }

    public string? OperatorCode
    {
        get => operatorCode;
        set => SetProperty(ref operatorCode, value);
    }

    public decimal? ValueDecimal
    {
        get => valueDecimal;
        set => SetProperty(ref valueDecimal, value);
    }

    public string? ValueText
    {
        get => valueText;
        set => SetProperty(ref valueText, value);
    }

    public string? TargetEntityType
    {
        get => targetEntityType;
        set => SetProperty(ref targetEntityType, value?.Trim());
    }

    public Guid? TargetEntityId
    {
        get => targetEntityId;
        set => SetProperty(ref targetEntityId, value);
    }

    public int GroupNo
    {
        get => groupNo;
        set => SetProperty(ref groupNo, value);
    }

    /// <summary>
    /// Type codes are matched exactly and case-sensitively, so "couponcode" is treated as a
    /// decimal-valued type that needs an operator.
    /// </summary>
    private static bool RequiresOperator(string conditionTypeCode)
        => conditionTypeCode is not ("PaymentType" or "DateRange" or "CouponCode" or "DayOfWeek" or "TimeRange");

    private static bool RequiresValueDecimal(string conditionTypeCode)
        => conditionTypeCode is not ("PaymentType" or "DateRange" or "CouponCode" or "DayOfWeek" or "TimeRange");

    private static bool RequiresValueText(string conditionTypeCode)
        => conditionTypeCode is "PaymentType" or "DateRange" or "CouponCode" or "DayOfWeek" or "TimeRange";

    private static bool RequiresTargetEntityId(string conditionTypeCode)
        => conditionTypeCode is "ProductQuantity" or "ProductAmount";

    /// <summary>
    /// Splits on the pipe and trims each part, so " 08:00 | 17:30 " passes. A value with one or
    /// three parts, or a time with seconds such as "08:00:00", fails.
    /// </summary>
    private static bool IsValidTimeRange(string? value)
    {
        var times = value?.Split('|', StringSplitOptions.TrimEntries);
        return times is { Length: 2 }
            && TimeOnly.TryParseExact(times[0], "HH:mm", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out _)
            && TimeOnly.TryParseExact(times[1], "HH:mm", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out _);
    }

    /// <summary>
    /// Parses the value again instead of reusing IsValidTimeRange, returning false for malformed
    /// input, and rejects only equal times. "22:00|06:00" passes even though its end is earlier,
    /// while "08:00|08:00" fails.
    /// </summary>
    private static bool IsOrderedTimeRange(string? value)
    {
        var times = value?.Split('|', StringSplitOptions.TrimEntries);
        if (times is not { Length: 2 }
            || !TimeOnly.TryParseExact(times[0], "HH:mm", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out var start)
            || !TimeOnly.TryParseExact(times[1], "HH:mm", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out var end))
        {
            return false;
        }
        return start != end;
    }
}
