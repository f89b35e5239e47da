/*
 * Holds one campaign's fields as a validatable object, with every setter passing its new value
 * through SetProperty and with Code and Name trimmed first. A new instance starts with default
 * code strings and today's date, so the status, combination and count-mode fields already meet
 * their non-empty rules. InitializeAsync must finish before the object is validated through
 * ValidatorService. It awaits the base initialization, builds an inline FluentValidation validator
 * with five non-empty rules, and wraps that validator together with this instance.
 */
using FluentValidation;
using Obmerio.Core.Dtos;
using System;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.Campaigns;

/// <summary>
/// Kampanya listeleme/liste gösterimi için DTO.
/// </summary>
public class CampaignDto : ValidatableDto<Guid>
{
    #region Obmerio Generated
    private string? code;
    /// <summary>
    /// Code
    /// </summary>
    public string? Code
    {
     get => code;
     // Null stays null through value?.Trim(). A value made only of spaces is stored as an empty
     // string, which the NotEmpty rule on Code then rejects.
     set => SetProperty(ref code, value?.Trim());
    }
    private string? name;
    /// <summary>
    /// Name
    /// </summary>
    public string? Name
    {
     get => name;
     set => SetProperty(ref name, value?.Trim());
    }
    private DateTime? endDate;
    /// <summary>
    /// Starts as "Draft", so the CampaignStatu rule passes until a caller assigns null, an empty
    /// string or spaces. This setter does not trim, so "  " is stored as given and then fails
    /// NotEmpty.
    /// </summary>
    private string campaignStatu = "Draft";
    /// <summary>
    /// Campaign Statu
    /// </summary>
    public string CampaignStatu
    {
     get => campaignStatu;
     set => SetProperty(ref campaignStatu, value);
    }
    private string campaignTypeCode = "Discount";
    /// <summary>
    /// Campaign Type Code
    /// </summary>
    public string CampaignTypeCode
    {
     get => campaignTypeCode;
     set => SetProperty(ref campaignTypeCode, value);
    }
    /// <summary>
    /// DateTime.Today is read once, when the instance is created, and gives the local date at
    /// midnight. An object kept past midnight still holds the earlier day.
    /// </summary>
    private DateTime startDate = DateTime.Today;
    /// <summary>
    /// Start Date
    /// </summary>
    public DateTime StartDate
    {
     get => startDate;
     set => SetProperty(ref startDate, value);
    }
    /// <summary>
    /// End Date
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
    /// Combination Behavior Code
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
    /// Max Usage Count
    /// </summary>
    public int? MaxUsageCount
    {
     get => maxUsageCount;
     set => SetProperty(ref maxUsageCount, value);
    }
    private int? maxUsagePerCustomer;
    /// <summary>
    /// Max Usage Per Customer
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
     // Stored without trimming, unlike Code and Name, and no rule checks it.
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
    /// INT kimliği - Liste gösterimi sırasında numaralandırma için kullanılır.
    /// </summary>
    public int InternalId { get; set; }

    /// <summary>
    /// Each call builds a fresh validator and replaces ValidatorService, so the rules always belong
    /// to the most recent call.
    /// </summary>
    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();
        var validator = new InlineValidator<CampaignDto>();

        #region Obmerio Validation
        // string.Format runs here, while the rules are built, so each message is fixed to the text
        // L returns at that moment. NotEmpty rejects null, empty and whitespace-only strings.
        validator.RuleFor(x => x.Code).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["Code"]));
        validator.RuleFor(x => x.Name).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["Name"]));
        validator.RuleFor(x => x.CampaignStatu).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["CampaignStatu"]));
        validator.RuleFor(x => x.CombinationBehaviorCode).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["CombinationBehaviorCode"]));
        validator.RuleFor(x => x.ApplicationCountMode).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["ApplicationCountMode"]));
        #endregion

        // Assigned only after every rule has been added, so the service receives the complete
        // validator paired with this instance.
        ValidatorService = new ValidatorService<CampaignDto>(validator, this);
    }
}
