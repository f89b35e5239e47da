/*
 * Dialog view model for creating or editing a campaign action, which keeps the action type in line
 * with the parent campaign's type and decides which value fields the form shows. After a model is
 * set, it fetches the campaign type if it is missing, forces the action type when that campaign
 * type maps to one, subscribes to the model's changes, and raises notifications for the computed
 * flags. Later edits to the campaign type apply the mapping again. Edits to the action type clear
 * fields that no longer apply and then call Invalidate on the model.
 */
using System;
using System.Threading.Tasks;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using System.ComponentModel;
using Obmerio.Core.ViewModels;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignActions;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.Campaigns;
using Obmerio.Wpf.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Campaign.Wpf.ViewModels;
    public class EditCampaignActionViewModel
        : EditViewModel<Guid, CreateCampaignActionInput, UpdateCampaignActionInput,
            CampaignActionDto, ICampaignActionAppService>
    {
        private readonly ICampaignAppService campaignAppService;
        /// <summary>
        /// The model instance currently subscribed to, so the handler can be detached when a
        /// different model is set.
        /// </summary>
        private UpdateCampaignActionInput? observedModel;

        public Guid CampaignId { set; get; }

        public bool IsGiftProductActionSelected =>
            string.Equals(Model?.ActionTypeCode, "GiftProduct", StringComparison.OrdinalIgnoreCase);

        public bool IsBuyOneGetOneFreeActionSelected =>
            string.Equals(Model?.ActionTypeCode, "BuyOneGetOneFree", StringComparison.OrdinalIgnoreCase);

        /// <summary>
        /// True when the campaign type maps to an action type; for example, "Discount" maps to
        /// "PercentageDiscount", and ApplyCampaignTypeAction then overwrites ActionTypeCode with
        /// it.
        /// </summary>
        public bool IsActionTypeFixed =>
            GetActionTypeForCampaignType(Model?.CampaignTypeCode) != null;

        public string? FixedActionTypeDisplayName =>
            GetActionTypeDisplayName(Model?.ActionTypeCode);

        /// <summary>
        /// For example, PercentageDiscount shows the decimal value, while GiftProduct and
        /// BuyOneGetOneFree hide it.
        /// </summary>
        public bool IsValueDecimalVisible =>
            !IsGiftProductActionSelected && !IsBuyOneGetOneFreeActionSelected;

        public bool IsGiftProductVisible => IsGiftProductActionSelected;

        public string ValueSelectorLabel =>
            IsGiftProductActionSelected ? L["GiftProductId"] : L["ValueDecimal"];

        public EditCampaignActionViewModel(
            ICampaignActionAppService appService,
            ICampaignAppService campaignAppService)
            : base(appService)
        {
            this.campaignAppService = campaignAppService;

            AddNewTitleResourceKey = "CampaignAction_AddNewTitle";
            EditTitleResourceKey = "CampaignAction_EditTitle";
            DuplicateTitleResourceKey = "CampaignAction_DuplicateTitle";
            EditDialogOptions = new DialogOptions { Size = DialogSize.ExtraLarge, Height = 420, Width = 620 };
            CreateDialogOptions = new DialogOptions { Size = DialogSize.ExtraLarge, Height = 420, Width = 620 };
        }

        /// <summary>
        /// The order matters: the campaign type must be loaded before ApplyCampaignTypeAction can
        /// map it. Because the subscription comes after both, the writes made while a newly set
        /// model is prepared do not run the handler. RefreshBindings then updates all computed
        /// flags once.
        /// </summary>
        public override async Task OnAfterSetModel(UpdateCampaignActionInput model)
        {
            await base.OnAfterSetModel(model);
            await LoadCampaignTypeAsync();
            ApplyCampaignTypeAction();
            ObserveModel();
            RefreshBindings();
        }

        /// <summary>
        /// Attaches at most once per model instance and detaches from a replaced model first,
        /// because the handler writes to the current Model and an old model's events would
        /// otherwise change it.
        /// </summary>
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

        private void Model_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                // If the model raises PropertyChanged for the forced ActionTypeCode write, this
                // handler runs again through the case below and normalizes the fields.
                case nameof(UpdateCampaignActionInput.CampaignTypeCode):
                    ApplyCampaignTypeAction();
                    RefreshBindings();
                    break;
                case nameof(UpdateCampaignActionInput.ActionTypeCode):
                    // Clears fields the new action type no longer uses, refreshes the flags, and
                    // only then calls Invalidate on the model.
                    NormalizeActionFields();
                    RefreshBindings();
                    Model?.Invalidate();
                    break;
            }
        }

        /// <summary>
        /// Example: switching to GiftProduct clears ValueDecimal but keeps GiftProductId, switching
        /// to BuyOneGetOneFree clears both, and any other type clears only GiftProductId.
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
            }

            if (!IsGiftProductActionSelected)
            {
                Model.GiftProductId = null;
            }
        }

        /// <summary>
        /// When the campaign type has no mapping, including null or an unknown code, ActionTypeCode
        /// is left as it is.
        /// </summary>
        private void ApplyCampaignTypeAction()
        {
            if (Model == null)
            {
                return;
            }

            var fixedActionTypeCode = GetActionTypeForCampaignType(Model.CampaignTypeCode);
            if (!string.IsNullOrWhiteSpace(fixedActionTypeCode))
            {
                Model.ActionTypeCode = fixedActionTypeCode;
            }
        }

        /// <summary>
        /// Skips the lookup when the campaign type is already known or the campaign id is
        /// Guid.Empty. A failed response or one with no data leaves CampaignTypeCode unset.
        /// </summary>
        private async Task LoadCampaignTypeAsync()
        {
            if (!string.IsNullOrWhiteSpace(Model?.CampaignTypeCode) ||
                Model?.CampaignId == Guid.Empty)
            {
                return;
            }

            var response = await campaignAppService.FirstOrDefaultAsync(x => x.Id == Model!.CampaignId);
            if (response.IsSuccess && response.Data != null)
            {
                Model!.CampaignTypeCode = response.Data.CampaignTypeCode;
            }
        }

        /// <summary>
        /// Matching here is exact and case-sensitive, unlike the case-insensitive action type
        /// flags. Any unlisted code, including null, yields null.
        /// </summary>
        private static string? GetActionTypeForCampaignType(string? campaignTypeCode)
        {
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
        /// The computed properties are derived from Model and never raise notifications themselves,
        /// so every one of them is announced here.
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

        /// <summary>
        /// Searches the cached CampaignActionTypes list for an entry whose Code matches, ignoring
        /// case, reading each entry through dynamic binding. It returns the code itself when the
        /// code is blank, when the cache entry is not enumerable, or when nothing matches.
        /// </summary>
        private string? GetActionTypeDisplayName(string? actionTypeCode)
        {
            if (string.IsNullOrWhiteSpace(actionTypeCode))
            {
                return actionTypeCode;
            }

            if (VariablesCache["CampaignActionTypes"] is not System.Collections.IEnumerable actionTypes)
            {
                return actionTypeCode;
            }

            foreach (dynamic actionType in actionTypes)
            {
                if (string.Equals((string)actionType.Code, actionTypeCode, StringComparison.OrdinalIgnoreCase))
                {
                    return actionType.DisplayName;
                }
            }

            return actionTypeCode;
        }
    }
