/*
 * Carries a campaign's edited values and validates them with the same rule set that
 * CreateCampaignInput builds. Setters store through SetProperty, and only Code and Name are
 * trimmed. The four code strings and StartDate begin with defaults, so a new instance passes the
 * text rules that cover those strings. InitializeAsync awaits base initialization first, then adds
 * the rules and assigns ValidatorService. Until that call completes, no validator is attached to
 * the instance.
 */
using FluentValidation;
using Obmerio.Core.Dtos;
using System;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.Campaigns;

/// <summary>
/// Kampanya güncelleme için DTO sınıfı
/// </summary>
public class UpdateCampaignInput : ValidatableDto<Guid>
{
    #region Obmerio Generated
    private string? code;
    /// <summary>
    /// Benzersiz Kampanya kodu
    /// </summary>
    public string? Code
    {
     get => code;
     // Trimming before storing lets " A " and "A" end up identical. Spaces alone become "", and
     // the Code rule rejects that.
     set => SetProperty(ref code, value?.Trim());
    }
    private string? name;
    /// <summary>
    /// Kampanya Adı
    /// </summary>
    public string? Name
    {
     get => name;
     set => SetProperty(ref name, value?.Trim());
    }
    private DateTime? endDate;
    private string campaignStatu = "Draft";
    /// <summary>
    /// Kampanya Durumu
    /// </summary>
    public string CampaignStatu
    {
     get => campaignStatu;
     set => SetProperty(ref campaignStatu, value);
    }
    /// <summary>
    /// Defaults to "Discount", unlike CampaignStatu. The setter keeps any value as given, without
    /// trimming, so assigned spaces fail the rule added in InitializeAsync.
    /// </summary>
    private string campaignTypeCode = "Discount";
    /// <summary>
    /// Kampanya Türü
    /// </summary>
    public string CampaignTypeCode
    {
     get => campaignTypeCode;
     set => SetProperty(ref campaignTypeCode, value);
    }
    /// <summary>
    /// Captured once from the local clock when the object is built. The date-order rule uses its
    /// date part when no caller sets a start.
    /// </summary>
    private DateTime startDate = DateTime.Today;
    /// <summary>
    /// Başlangıç Tarihi
    /// </summary>
    public DateTime StartDate
    {
     get => startDate;
     set => SetProperty(ref startDate, value);
    }
    /// <summary>
    /// Bitiş Tarihi
    /// </summary>
    public DateTime? EndDate
    {
     get => endDate;
     set => SetProperty(ref endDate, value);
    }
    private int priority;
    /// <summary>
    /// Priority
    /// </summary>
    public int Priority
    {
     get => priority;
     set => SetProperty(ref priority, value);
    }
    private string combinationBehaviorCode = "Stackable";
    /// <summary>
    /// Kampanya Kombinasyon Davranışı
    /// </summary>
    public string CombinationBehaviorCode
    {
     get => combinationBehaviorCode;
     set => SetProperty(ref combinationBehaviorCode, value);
    }
    private string applicationCountMode = "Once";
    /// <summary>
    /// Application Count Mode
    /// </summary>
    public string ApplicationCountMode
    {
     get => applicationCountMode;
     set => SetProperty(ref applicationCountMode, value);
    }
    private int? maxApplicationsPerDocument;
    /// <summary>
    /// Max Applications Per Document
    /// </summary>
    public int? MaxApplicationsPerDocument
    {
     get => maxApplicationsPerDocument;
     set => SetProperty(ref maxApplicationsPerDocument, value);
    }
    private int? maxUsageCount;
    /// <summary>
    /// Toplam kullanım limiti. Boşsa sınırsız sayılır.
    /// </summary>
    public int? MaxUsageCount
    {
     get => maxUsageCount;
     set => SetProperty(ref maxUsageCount, value);
    }
    private int? maxUsagePerCustomer;
    /// <summary>
    /// Müşteri başına limit deneme
    /// </summary>
    public int? MaxUsagePerCustomer
    {
     get => maxUsagePerCustomer;
     set => SetProperty(ref maxUsagePerCustomer, value);
    }
    private string? description;
    /// <summary>
    /// Description
    /// </summary>
    public string? Description
    {
     get => description;
     set => SetProperty(ref description, value);
    }
    private DateTime? createdDate;
    /// <summary>
    /// CreatedDate
    /// </summary>
    public DateTime? CreatedDate
    {
     get => createdDate;
     set => SetProperty(ref createdDate, value);
    }
    private DateTime? updatedDate;
    /// <summary>
    /// UpdatedDate
    /// </summary>
    public DateTime? UpdatedDate
    {
     get => updatedDate;
     set => SetProperty(ref updatedDate, value);
    }
    #endregion
    /// <summary>
    /// Rules are recreated on every call, and ValidatorService then points at the newest validator.
    /// </summary>
    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();
        var validator = new InlineValidator<UpdateCampaignInput>();

        #region Obmerio Validation
        // The localized message is formatted right here, so it does not track later changes to L.
        // NotEmpty treats null, "" and whitespace alike as missing.
        validator.RuleFor(x => x.Code).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["Code"]));
        validator.RuleFor(x => x.Name).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["Name"]));
        validator.RuleFor(x => x.CampaignStatu).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["CampaignStatu"]));
        validator.RuleFor(x => x.CampaignTypeCode).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["CampaignTypeCode"]));
        validator.RuleFor(x => x.CombinationBehaviorCode).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["CombinationBehaviorCode"]));
        validator.RuleFor(x => x.ApplicationCountMode).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["ApplicationCountMode"]));
        // Leaving EndDate null always satisfies this rule. Times are dropped before comparing, so
        // an end later on the start day passes, while an end the previous day fails.
        validator
  .RuleFor(x => x.EndDate)
  .Must((m, endDate) => !endDate.HasValue || endDate.Value.Date >= m.StartDate.Date)
  .WithMessage(L["Campaign_EndDateValidation"]);
        // Negative limits fail, zero passes, and When skips null entirely. No WithMessage is set
        // here, so the library's default message applies.
        validator.RuleFor(x => x.MaxUsageCount).GreaterThanOrEqualTo(0).When(x => x.MaxUsageCount.HasValue);
        validator.RuleFor(x => x.MaxUsagePerCustomer).GreaterThanOrEqualTo(0).When(x => x.MaxUsagePerCustomer.HasValue);
        validator.RuleFor(x => x.MaxApplicationsPerDocument).GreaterThanOrEqualTo(0).When(x => x.MaxApplicationsPerDocument.HasValue);
        #endregion

        // Assigned after every rule is in place, so validation never sees a partly built rule set.
        ValidatorService = new ValidatorService<UpdateCampaignInput>(validator, this);
    }
}
