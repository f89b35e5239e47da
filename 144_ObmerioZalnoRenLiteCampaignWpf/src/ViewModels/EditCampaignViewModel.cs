/*
 * Sets up the campaign add, edit and duplicate dialogs: it assigns title resource keys for each
 * mode and gives create and edit the same large 620×520 size. Once base initialization has
 * finished, it adds two asynchronous uniqueness rules, one for the code and one for the name, to
 * the model's update-input validator.
 */
using FluentValidation;
using FluentValidation.Results;
using Obmerio.Core.Common;
using Obmerio.Core.Dtos;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.Campaigns;
using Obmerio.ZalnoRen.Lite.Campaign.Wpf.Validators;
using Obmerio.Wpf.ViewModels;


namespace Obmerio.ZalnoRen.Lite.Campaign.Wpf.ViewModels;

public class EditCampaignViewModel : EditViewModel<Guid, CreateCampaignInput, UpdateCampaignInput, CampaignDto, ICampaignAppService>

{
    public EditCampaignViewModel(ICampaignAppService appService) : base(appService)
    {
        AddNewTitleResourceKey = "Campaign_AddNewTitle";
        EditTitleResourceKey = "Campaign_EditTitle";
        DuplicateTitleResourceKey = "Campaign_DuplicateTitle";
        EditDialogOptions = new DialogOptions() { Size = DialogSize.Large, Height = 520, Width = 620 };
        CreateDialogOptions = new DialogOptions() { Size = DialogSize.Large, Height = 520, Width = 620 };
    }

    /// <summary>
    /// Expression-bodied, so every access creates a new CampaignValidator and each rule evaluation
    /// uses its own instance.
    /// </summary>
    private CampaignValidator campaignValidator => new CampaignValidator();

    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();


        // Check Unique Rule
        var validatorService = this.Model.ValidatorService as ValidatorService<UpdateCampaignInput>;
        // The rule targets the whole input, not one property, so the check can read both Code and
        // Id. The cast above expects the model's validator service to be a
        // ValidatorService<UpdateCampaignInput>.
        validatorService.Validator.RuleFor(x => x)
             .MustAsync(async (m, cancellation) => await campaignValidator.IsCodeUnique(m.Code, m.Id))
             .WithMessage(L["Campaign_Code_UniqueValidation"])
             ;

        validatorService.Validator.RuleFor(x => x)
             .MustAsync(async (m, cancellation) => await campaignValidator.IsNameUnique(m.Name, m.Id))
             .WithMessage(L["Campaign_Name_UniqueValidation"]);
    }
}
