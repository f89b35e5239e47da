/*
 * Backs the add/edit dialog for a campaign action, keeping the action type and its value fields
 * consistent with the owning campaign's type. When a model is set, the campaign id is stamped onto
 * it, the campaign type is fetched if unknown, and a fixed action type is derived from it. A
 * PropertyChanged subscription on the current model then reacts to campaign-type and action-type
 * edits by re-deriving the action type or clearing value fields that no longer apply. Computed
 * properties read Model directly, so RefreshBindings must run after every such change to update
 * the view.
 */
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignActions;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.Campaigns;
using Obmerio.Wpf.ViewModels;
using Obmerio.Core.ViewModels;
using System;
using System.Collections;
using System.Linq;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Campaign.Wpf.ViewModels
{
    public partial class AddCampaignActionViewModel : AddViewModel<
        Guid,
        CreateCampaignActionInput,
        UpdateCampaignActionInput,
        CampaignActionDto,
        ICampaignActionAppService>
    {
        private readonly ICampaignAppService campaignAppService;
        /// <summary>
        /// The model instance currently subscribed to, kept so the handler can be detached when
        /// Model is replaced and never attached twice to the same instance.
        /// </summary>
        private CreateCampaignActionInput observedModel;

        public Guid CampaignId { get; set; }

        public bool IsGiftProductActionSelected =>
            string.Equals(Model?.ActionTypeCode, "GiftProduct", StringComparison.OrdinalIgnoreCase);

        public bool IsBuyOneGetOneFreeActionSelected =>
            string.Equals(Model?.ActionTypeCode, "BuyOneGetOneFree", StringComparison.OrdinalIgnoreCase);

        /// <summary>
        /// True when the campaign type maps to an action type, e.g. "Discount" gives
        /// "PercentageDiscount"; unmapped or null types give false.
        /// </summary>
        public bool IsActionTypeFixed => GetActionTypeForCampaignType(Model?.CampaignTypeCode) != null;

        public string FixedActionTypeDisplayName => GetActionTypeDisplayName(Model?.ActionTypeCode);

        /// <summary>
        /// The decimal value applies only to action types other than gift product and
        /// buy-one-get-one-free.
        /// </summary>
        public bool IsValueDecimalVisible =>
            !IsGiftProductActionSelected && !IsBuyOneGetOneFreeActionSelected;

        public bool IsGiftProductVisible => IsGiftProductActionSelected;

        public string ValueSelectorLabel => IsGiftProductActionSelected ? L["GiftProductId"] : L["ValueDecimal"];

        public AddCampaignActionViewModel(
            ICampaignActionAppService appService,
            ICampaignAppService campaignAppService) : base(appService)
        {
            this.campaignAppService = campaignAppService;
            AddNewTitleResourceKey = "CampaignAction_AddNewTitle";
            EditTitleResourceKey = "CampaignAction_EditTitle";
            DuplicateTitleResourceKey = "CampaignAction_DuplicateTitle";
            EditDialogOptions = new DialogOptions { Size = DialogSize.Large, Height = 420, Width = 620 };
            CreateDialogOptions = new DialogOptions { Size = DialogSize.Large, Height = 420, Width = 620 };
        }

        public override void OnCreateViewModel()
        {
            base.OnCreateViewModel();
            // Only fills an empty model id here, whereas OnAfterSetModel overwrites any id
            // whenever CampaignId is set.
            if (CampaignId != Guid.Empty && Model.CampaignId == Guid.Empty)
            {
                Model.CampaignId = CampaignId;
            }

            // Runs before ObserveModel, so if Model is a new instance the derived action type is
            // applied without going through the change handler.
            ApplyCampaignTypeAction();
            ObserveModel();
            RefreshBindings();
        }

        public override async Task OnAfterSetModel(CreateCampaignActionInput model)
        {
            await base.OnAfterSetModel(model);
            if (CampaignId != Guid.Empty)
            {
                Model.CampaignId = CampaignId;
            }

            // The campaign type must be known before ApplyCampaignTypeAction can derive the fixed
            // action type.
            await LoadCampaignTypeAsync();
            ApplyCampaignTypeAction();
            ObserveModel();
            RefreshBindings();
        }

        private void ObserveModel()
        {
            if (ReferenceEquals(observedModel, Model))
            {
                return;
            }

            if (observedModel != null)
            {
                observedModel.PropertyChanged -= Model_PropertyChanged;
            }

            observedModel = Model;

            if (observedModel != null)
            {
                observedModel.PropertyChanged += Model_PropertyChanged;
            }
        }

        private void Model_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Changes to other properties are ignored; a campaign-type change re-derives the
            // action type and returns without normalizing.
            switch (e.PropertyName)
            {
                case nameof(CreateCampaignActionInput.CampaignTypeCode):
                    ApplyCampaignTypeAction();
                    RefreshBindings();
                    return;
                case nameof(CreateCampaignActionInput.ActionTypeCode):
                    break;
                default:
                    return;
            }

            NormalizeActionFields();
            RefreshBindings();
            // Revalidates the model because the fields just cleared may change which rules pass.
            Model?.Invalidate();
        }

        /// <summary>
        /// Clears value fields the selected action type does not use: GiftProduct keeps
        /// GiftProductId and clears ValueDecimal, BuyOneGetOneFree clears both, any other type
        /// keeps ValueDecimal and clears GiftProductId.
        /// </summary>
        private void NormalizeActionFields()
        {
            if (Model == null)
            {
                return;
            }

            if (IsGiftProductActionSelected || IsBuyOneGetOneFreeActionSelected)
            {
                Model.ValueDecimal = null;

                if (IsGiftProductActionSelected)
                {
                    return;
                }
            }

            Model.GiftProductId = null;
        }

        private void ApplyCampaignTypeAction()
        {
            if (Model == null)
            {
                return;
            }

            var actionTypeCode = GetActionTypeForCampaignType(Model.CampaignTypeCode);
            // Unmapped campaign types leave a user-chosen action type untouched.
            if (!string.IsNullOrWhiteSpace(actionTypeCode))
            {
                Model.ActionTypeCode = actionTypeCode;
            }
        }

        private async Task LoadCampaignTypeAsync()
        {
            // Skips the fetch when the type is already on the model or there is no campaign id to
            // look up.
            if (!string.IsNullOrWhiteSpace(Model?.CampaignTypeCode) || Model?.CampaignId == Guid.Empty)
            {
                return;
            }

            var response = await campaignAppService.FirstOrDefaultAsync(x => x.Id == Model.CampaignId);
            // A failed call or a missing campaign leaves CampaignTypeCode empty, so the action
            // type stays freely selectable.
            if (response.IsSuccess && response.Data != null)
            {
                Model.CampaignTypeCode = response.Data.CampaignTypeCode;
            }
        }

        private static string GetActionTypeForCampaignType(string campaignTypeCode)
        {
            // Matching is exact and case-sensitive, unlike the case-insensitive checks on
            // ActionTypeCode.
            return campaignTypeCode switch
            {
                "Discount" => "PercentageDiscount",
                "FixedPrice" => "FixedPrice",
                "GiftProduct" => "GiftProduct",
                "BuyOneGetOneFree" => "BuyOneGetOneFree",
                "SecondProductDiscount" => "SecondProductDiscount",
                _ => null
            };
        }

        /// <summary>
        /// The computed properties raise no notifications of their own, so every one of them is
        /// re-announced here.
        /// </summary>
        private void RefreshBindings()
        {
            OnPropertyChanged(nameof(IsGiftProductActionSelected));
            OnPropertyChanged(nameof(IsBuyOneGetOneFreeActionSelected));
            OnPropertyChanged(nameof(IsActionTypeFixed));
            OnPropertyChanged(nameof(FixedActionTypeDisplayName));
            OnPropertyChanged(nameof(IsValueDecimalVisible));
            OnPropertyChanged(nameof(IsGiftProductVisible));
            OnPropertyChanged(nameof(ValueSelectorLabel));
        }

        private string GetActionTypeDisplayName(string actionTypeCode)
        {
            // Falls back to the raw code when it is blank or the "CampaignActionTypes" cache entry
            // is missing or not enumerable.
            if (string.IsNullOrWhiteSpace(actionTypeCode) || VariablesCache["CampaignActionTypes"] is not IEnumerable actionTypes)
            {
                return actionTypeCode;
            }

            // Items are read dynamically and must expose Code and DisplayName; the first
            // case-insensitive code match wins, otherwise the code itself is returned.
            foreach (dynamic item in actionTypes)
            {
                if (string.Equals((string)item.Code, actionTypeCode, StringComparison.OrdinalIgnoreCase))
                {
                    return item.DisplayName;
                }
            }

            return actionTypeCode;
        }
    }
}
