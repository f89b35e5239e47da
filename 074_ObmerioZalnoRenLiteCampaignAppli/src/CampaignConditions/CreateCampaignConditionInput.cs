/*
 * Collects the fields for adding a global condition to a campaign and validates them according to
 * the condition type. InitializeAsync builds an inline validator whose rules switch on
 * ConditionTypeCode through the private Requires predicates. Text-valued types need ValueText,
 * while any other code, including null or unknown ones, needs an operator and a decimal value; the
 * product types also need a target id. TimeRange text is checked both for its shape and for
 * distinct ends.
 */
using FluentValidation;
using Obmerio.Core.Dtos;
using System;
using System.Globalization;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignConditions;

/// <summary>
/// Kampanya içine yeni global koşul eklemek için kullanılan input.
/// </summary>
public class CreateCampaignConditionInput : ValidatableDto<Guid>
{
	#region Private fields

	private Guid  campaignId;
	private string conditionTypeCode = "BasketAmount";
	/// <summary>
	/// This field is nullable because the operator is required only when RequiresOperator accepts
	/// the type; the default still fills it for the default BasketAmount type.
	/// </summary>
	private string? operatorCode     = "GreaterThanOrEqual";
	private decimal? valueDecimal;
	private string?  valueText;
	private string?  targetEntityType;
	private Guid?    targetEntityId;
	private int      groupNo;

	#endregion Private fields

	#region Public overrides

	public override async Task InitializeAsync()
	{
		await base.InitializeAsync();

		var validator = new InlineValidator<CreateCampaignConditionInput>();

		validator.RuleFor(x => x.CampaignId)
				 .NotEmpty()
				 .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L[nameof(CampaignId)]));

		validator.RuleFor(x => x.ConditionTypeCode)
				 .NotEmpty()
				 .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L[nameof(ConditionTypeCode)]));

		validator.RuleFor(x => x.OperatorCode)
				 .NotEmpty()
				 .When(x => RequiresOperator(x.ConditionTypeCode))
				 .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L[nameof(OperatorCode)]));

		// FluentValidation's NotEmpty also rejects a type's default value, so a ValueDecimal of 0
		// fails just like null, and Guid.Empty fails for CampaignId and TargetEntityId.
		validator.RuleFor(x => x.ValueDecimal)
				 .NotEmpty()
				 .When(x => RequiresValueDecimal(x.ConditionTypeCode))
				 .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L[nameof(ValueDecimal)]));

		validator.RuleFor(x => x.ValueText)
				 .NotEmpty()
				 .When(x => RequiresValueText(x.ConditionTypeCode))
				 .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L[nameof(ValueText)]));

		// Both TimeRange rules share one message. Malformed text fails both rules, while
		// well-formed text with equal times fails only the second.
		validator.RuleFor(x => x.ValueText)
				 .Must(IsValidTimeRange)
				 .When(x => x.ConditionTypeCode == "TimeRange")
				 .WithMessage(L["Campaign_TimeRangeValidation"]);

		validator.RuleFor(x => x.ValueText)
				 .Must(IsOrderedTimeRange)
				 .When(x => x.ConditionTypeCode == "TimeRange")
				 .WithMessage(L["Campaign_TimeRangeValidation"]);

		validator.RuleFor(x => x.TargetEntityId)
				 .NotEmpty()
				 .When(x => RequiresTargetEntityId(x.ConditionTypeCode))
				 .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L[nameof(TargetEntityId)]));

		ValidatorService = new ValidatorService<CreateCampaignConditionInput>(validator, this);
	}

	#endregion Public overrides

	#region Public properties

	/// <summary>
	/// Kampanya Id'si.
	/// </summary>
	public Guid CampaignId
	{
		get => campaignId;
		set => SetProperty(ref campaignId, value);
	}

	/// <summary>
	/// Koşul type kodu.
	/// </summary>
	public string ConditionTypeCode
	{
		get => conditionTypeCode;
		set => SetProperty(ref conditionTypeCode, value);
	}

	/// <summary>
	/// Koşul operatör kodu.
	/// </summary>
	public string? OperatorCode
	{
		get => operatorCode;
		set => SetProperty(ref operatorCode, value);
	}

	/// <summary>
	/// Sayısal koşul değeri.
	/// </summary>
	public decimal? ValueDecimal
	{
		get => valueDecimal;
		set => SetProperty(ref valueDecimal, value);
	}

	/// <summary>
	/// Serbest text koşul değeri veya payload'ı.
	/// </summary>
	public string? ValueText
	{
		get => valueText;
		set => SetProperty(ref valueText, value);
	}

	/// <summary>
	/// Koşul hedef entity type.
	/// </summary>
	public string? TargetEntityType
	{
		get => targetEntityType;
		set => SetProperty(ref targetEntityType, value?.Trim());
	}

	/// <summary>
	/// Koşul hedef entity Id'si.
	/// </summary>
	public Guid? TargetEntityId
	{
		get => targetEntityId;
		set => SetProperty(ref targetEntityId, value);
	}

	/// <summary>
	/// Aynı OR grubundaki koşulları belirler.
	/// </summary>
	public int GroupNo
	{
		get => groupNo;
		set => SetProperty(ref groupNo, value);
	}

	#endregion Public properties

	#region Private functions

	/// <summary>
	/// RequiresOperator and RequiresValueDecimal exclude exactly the five types that
	/// RequiresValueText includes, so each code needs either a decimal with an operator or text,
	/// never both. Adding a text type means updating all three predicates.
	/// </summary>
	private static bool RequiresOperator(string? conditionTypeCode)
		=> conditionTypeCode is not "PaymentType"
								   and not "DateRange"
								   and not "CouponCode"
								   and not "DayOfWeek"
								   and not "TimeRange";

	private static bool RequiresValueDecimal(string? conditionTypeCode)
		=> conditionTypeCode is not "PaymentType"
								   and not "DateRange"
								   and not "CouponCode"
								   and not "DayOfWeek"
								   and not "TimeRange";

	private static bool RequiresValueText(string? conditionTypeCode)
		=> conditionTypeCode is "PaymentType"
							 or "DateRange"
							 or "CouponCode"
							 or "DayOfWeek"
							 or "TimeRange";

	/// <summary>
	/// Only these two types need a target id, and TargetEntityType is never validated.
	/// </summary>
	private static bool RequiresTargetEntityId(string? conditionTypeCode)
		=> conditionTypeCode is "ProductQuantity"
							 or "ProductAmount";

	private static bool IsValidTimeRange(string? value)
	{
		// A null value gives null parts and fails the pattern. Otherwise the text must have
		// exactly two trimmed '|' segments, each parsing as 24-hour HH:mm in the invariant
		// culture.
		var parts = value?.Split('|', StringSplitOptions.TrimEntries);
		return parts is { Length: 2 } &&
			   TimeOnly.TryParseExact(parts[0], "HH:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out _) &&
			   TimeOnly.TryParseExact(parts[1], "HH:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out _);
	}

	private static bool IsOrderedTimeRange(string? value)
	{
		var parts = value?.Split('|', StringSplitOptions.TrimEntries);

		if (parts is not { Length: 2 } ||
			!TimeOnly.TryParseExact(
				parts[0],
				"HH:mm",
				CultureInfo.InvariantCulture,
				DateTimeStyles.None,
				out var start) ||
			!TimeOnly.TryParseExact(
				parts[1],
				"HH:mm",
				CultureInfo.InvariantCulture,
				DateTimeStyles.None,
				out var end))
		{
			return false;
		}

		// Only identical ends are rejected, so an overnight range such as '22:00|06:00' passes
		// while '08:00|08:00' fails.
		return start != end;
	}

	#endregion Private functions
}
