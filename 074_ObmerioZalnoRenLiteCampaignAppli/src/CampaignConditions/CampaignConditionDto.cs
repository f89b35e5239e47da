/*
 * Holds one stored campaign condition for display and editing, and each backed setter goes through
 * SetProperty. InitializeAsync builds an inline FluentValidation validator that requires only a
 * campaign id, a condition type code and an operator code, then hands it to ValidatorService. The
 * two read-only display properties choose a formatting path by ConditionTypeCode, using cache
 * lookups and the private helpers.
 */
using FluentValidation;
using Obmerio.Core.Common;
using Obmerio.Core.Dtos;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignConditions;

/// <summary>
/// Kampanya koşulu DTO:
/// Kampanyaya özel global koşullardan biri.
/// </summary>
public class CampaignConditionDto : ValidatableDto<Guid>
{
	#region Private fields

	private Guid  campaignId;
	/// <summary>
	/// These defaults let a new instance pass the NotEmpty rules on type and operator code without
	/// the caller setting them.
	/// </summary>
	private string conditionTypeCode = "BasketAmount";
	private string operatorCode      = "GreaterThanOrEqual";
	private decimal? valueDecimal;
	private string?  valueText;
	private string?  targetEntityType;
	private Guid?    targetEntityId;
	private int      groupNo;

	#endregion Private fields

	#region Constructors and destructor

	public CampaignConditionDto() { }

	#endregion Constructors and destructors

	#region Public properties

	public int InternalId { get; set; }

	public override async Task InitializeAsync()
	{
		await base.InitializeAsync();

		// Each message is formatted here, once, from the localized template and the localized
		// field name, so it keeps the text L returned at initialization.
		var validator = new InlineValidator<CampaignConditionDto>();

		validator.RuleFor(x => x.CampaignId)
				 .NotEmpty()
				 .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L[nameof(CampaignId)]));

		validator.RuleFor(x => x.ConditionTypeCode)
				 .NotEmpty()
				 .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L[nameof(ConditionTypeCode)]));

		validator.RuleFor(x => x.OperatorCode)
				 .NotEmpty()
				 .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L[nameof(OperatorCode)]));

		ValidatorService = new ValidatorService<CampaignConditionDto>(validator, this);
	}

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
	public string OperatorCode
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
	/// Serbest text koşul değeri veya region payload'ı.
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
		// The value is stored trimmed, so surrounding whitespace never reaches the field; null
		// stays null.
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

	#region Public read-only properties

	/// <summary>
	/// Payment type koşullarında kodu ekranda okunur isme çevirir.
	/// </summary>
	public string? ValueTextDisplay
	{
		get
		{
			// Only PaymentType and DateRange are transformed, and other types show ValueText as
			// stored. The cache entry is cast with as, so a missing or differently typed entry
			// becomes null and the raw code is shown.
			return ConditionTypeCode switch
			{
				"PaymentType" =>
					ResolveStringDisplay(VariablesCache.Instance["PaymentTypes"] as IEnumerable<CodeDisplayName<string>>, ValueText),
				"DateRange" =>
					ResolveDateRange(ValueText),
				_ =>
					ValueText,
			};
		}
	}

	/// <summary>
	/// ProductQuantity/ProductAmount koşullarında ürün id'sini ürün adına çevirir.
	/// </summary>
	public string? TargetEntityIdDisplay
	{
		get
		{
			// For types other than the product types, a null id gives null and any other id gives
			// its Guid string; a product id with no cached name also falls back to that string.
			return ConditionTypeCode switch
			{
				"ProductQuantity" or
				"ProductAmount" =>
					ResolveGuidDisplay(DynamicCache.Instance["ProductNames"] as IEnumerable<CodeDisplayName<Guid?>>, TargetEntityId),
				_ =>
					TargetEntityId?.ToString(),
			};
		}
	}

	#endregion Public read-only properties

	#region Methods

	private static string? ResolveGuidDisplay(IEnumerable<CodeDisplayName<Guid?>>? items, Guid? code)
		=> items?.FirstOrDefault(x => x.Code == code)?.DisplayName ?? code?.ToString();

	/// <summary>
	/// A blank or whitespace code is returned unchanged with no lookup. Otherwise the first entry
	/// with an exactly matching Code supplies the name, or the code itself is returned.
	/// </summary>
	private static string? ResolveStringDisplay(IEnumerable<CodeDisplayName<string>>? items, string? code)
	{
		if (string.IsNullOrWhiteSpace(code))
		{
			return code;
		}

		return items?.FirstOrDefault(x => x.Code == code)?.DisplayName ?? code;
	}

	/// <summary>
	/// Tarih aralığını kullanıcı dostu biçimde gösterir: "başlangıç - bitiş".
	/// </summary>
	private static string? ResolveDateRange(string? valueText)
	{
		if (string.IsNullOrWhiteSpace(valueText))
		{
			return valueText;
		}

		// Expects 'start|end', and extra segments are ignored. The final Trim drops the dash when
		// one side is empty: 'A|' gives start 'A' (unparseable, so kept) and end '', so 'A - '
		// becomes 'A'.
		var parts = valueText.Split('|', StringSplitOptions.TrimEntries);
		var start = FormatDatePart(parts, 0);
		var end   = FormatDatePart(parts, 1);

		return $"{start} - {end}".Trim(' ', '-');
	}

	private static string FormatDatePart(string[] parts, int index)
	{
		// A missing index or a blank segment yields an empty string for the caller's trim. Parsing
		// uses the invariant culture, but ToShortDateString formats in the current culture.
		if (parts.Length <= index || string.IsNullOrWhiteSpace(parts[index]))
		{
			return string.Empty;
		}

		return DateTime.TryParse(parts[index], CultureInfo.InvariantCulture, DateTimeStyles.None, out var dt)
			?  dt.ToShortDateString()
			:  parts[index];
	}

	#endregion Methods
}
