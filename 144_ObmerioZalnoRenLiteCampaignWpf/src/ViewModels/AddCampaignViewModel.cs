/*
 * Drives the add and edit dialog for a campaign, setting its title keys and a fixed custom dialog
 * size for both modes. After the base class initializes, InitializeAsync adds two asynchronous
 * rules to the model's validator that reject a code or name CampaignValidator reports as not
 * unique, each with its own localized message.
 */
using FluentValidation;
using Obmerio.Core.Dtos;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.Campaigns;
using Obmerio.ZalnoRen.Lite.Campaign.Wpf.Validators;
using Obmerio.Wpf.ViewModels;
using System;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Campaign.Wpf.ViewModels
{
    public class AddCampaignViewModel : AddViewModel<Guid, CreateCampaignInput, UpdateCampaignInput, CampaignDto, ICampaignAppService>
    {
        public AddCampaignViewModel(ICampaignAppService appService) : base(appService)
        {
            AddNewTitleResourceKey = "Campaign_AddNewTitle";
            EditTitleResourceKey = "Campaign_EditTitle";
            DuplicateTitleResourceKey = "Campaign_DuplicateTitle";

            EditDialogOptions = new Obmerio.Core.Common.DialogOptions
            {
                Size = Obmerio.Core.Common.DialogSize.Custom,
                Height = 520,
                Width = 620
            };
            CreateDialogOptions = new Obmerio.Core.Common.DialogOptions
            {
                Size = Obmerio.Core.Common.DialogSize.Custom,
                Height = 520,
                Width = 620
            };
        }

        /// <summary>
        /// Expression-bodied, so every read builds a new CampaignValidator; each rule run gets a
        /// fresh one.
        /// </summary>
        private CampaignValidator campaignValidator => new CampaignValidator();

        /// <summary>
        /// The base initialization is awaited first, and the rules are then attached to the
        /// validator reached through the model's ValidatorService.
        /// </summary>
        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();

            var validatorService = Model.ValidatorService as ValidatorService<CreateCampaignInput>;

            // The rule targets the whole model so the check can read both Code and Id; the message
            // is shown when IsCodeUnique returns false.
            validatorService.Validator
                                .RuleFor(x => x)
                                .MustAsync(async (m, cancellation) =>
                        {
                            var isCodeUnique = await campaignValidator.IsCodeUnique(m.Code, m.Id);
                            return isCodeUnique;
                        })
                                .WithMessage(L["Campaign_Code_UniqueValidation"]);

            // Same pattern for Name, passing Name and Id to IsNameUnique.
            validatorService.Validator
                                .RuleFor(x => x)
                                .MustAsync(async (m, cancellation) =>
                        {
                            var isNameUnique = await campaignValidator.IsNameUnique(m.Name, m.Id);
                            return isNameUnique;
                        })
                                .WithMessage(L["Campaign_Name_UniqueValidation"]);
        }
    }
}
