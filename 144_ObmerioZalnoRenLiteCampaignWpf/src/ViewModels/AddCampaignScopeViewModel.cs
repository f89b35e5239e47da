/*
 * Drives the add and edit dialog for a campaign scope, where ScopeTypeCode decides which target
 * selector is shown, how it is labelled and which target fields keep values. OnCreateViewModel and
 * OnAfterSetModel set the campaign id, subscribe to the model's PropertyChanged and raise the
 * derived bindings. Each later ScopeTypeCode change clears target fields the new type does not
 * use, re-raises the bindings and calls Invalidate on the model.
 */
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignScopes;
using Obmerio.Wpf.ViewModels;
using System;
using System.ComponentModel;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Campaign.Wpf.ViewModels
{
    public class AddCampaignScopeViewModel : AddViewModel<Guid, CreateCampaignScopeInput, UpdateCampaignScopeInput, CampaignScopeDto, ICampaignScopeAppService>
    {
        /// <summary>
        /// Model currently subscribed to, so a replaced model can be detached.
        /// </summary>
        private CreateCampaignScopeInput? observedModel;

        public Guid CampaignId { get; set; }

        /// <summary>
        /// Case-insensitive matching; a null model or code makes every ...Selected property false.
        /// </summary>
        public bool IsAllScopeSelected => string.Equals(Model?.ScopeTypeCode, "All", StringComparison.OrdinalIgnoreCase);

        public bool IsProductScopeSelected => string.Equals(Model?.ScopeTypeCode, "Product", StringComparison.OrdinalIgnoreCase);

        public bool IsProductGroupScopeSelected => string.Equals(Model?.ScopeTypeCode, "ProductGroup", StringComparison.OrdinalIgnoreCase);

        public bool IsProductBrandScopeSelected => string.Equals(Model?.ScopeTypeCode, "ProductBrand", StringComparison.OrdinalIgnoreCase);

        public bool IsCustomerScopeSelected => string.Equals(Model?.ScopeTypeCode, "Customer", StringComparison.OrdinalIgnoreCase);

        public bool IsCustomerGroupScopeSelected => string.Equals(Model?.ScopeTypeCode, "CustomerGroup", StringComparison.OrdinalIgnoreCase);

        public bool IsCustomerStatuScopeSelected => string.Equals(Model?.ScopeTypeCode, "CustomerStatu", StringComparison.OrdinalIgnoreCase);

        public bool IsSalesChannelScopeSelected => string.Equals(Model?.ScopeTypeCode, "SalesChannel", StringComparison.OrdinalIgnoreCase);

        /// <summary>
        /// True for any code other than All, including null or unknown codes.
        /// </summary>
        public bool IsTargetSelectorVisible => !IsAllScopeSelected;

        public bool IsTargetEntityIdVisible => false;

        public bool IsTargetEntityTypeVisible => IsSalesChannelScopeSelected;

        public bool IsCustomerStatuSelectorVisible => IsCustomerStatuScopeSelected;

        /// <summary>
        /// Exact-case switch; unmatched or null codes get the TargetEntityType label.
        /// </summary>
        public string TargetSelectorLabel => Model?.ScopeTypeCode switch
        {
            "Product" => L["Product"],
            "ProductGroup" => L["ProductGroup"],
            "ProductBrand" => L["ProductBrand"],
            "Customer" => L["CustomerName"],
            "CustomerGroup" => L["CustomerGroup"],
            "CustomerStatu" => L["CustomerStatu"],
            "SalesChannel" => L["CampaignScopeType_SalesChannel"],
            _ => L["TargetEntityType"]
        };

        public AddCampaignScopeViewModel(ICampaignScopeAppService appService) : base(appService)
        {
            AddNewTitleResourceKey = "CampaignScope_AddNewTitle";
            EditTitleResourceKey = "CampaignScope_EditTitle";
            DuplicateTitleResourceKey = "CampaignScope_DuplicateTitle";

            EditDialogOptions = new DialogOptions
            {
                Size = DialogSize.Custom,
                Height = 360,
                Width = 560
            };

            CreateDialogOptions = new DialogOptions
            {
                Size = DialogSize.Custom,
                Height = 360,
                Width = 560
            };
        }

        /// <summary>
        /// Sets CampaignId only when the created model has none yet.
        /// </summary>
        public override void OnCreateViewModel()
        {
            base.OnCreateViewModel();

            if (CampaignId != Guid.Empty && Model.CampaignId == Guid.Empty)
            {
                Model.CampaignId = CampaignId;
            }

            ObserveModel();
            RefreshScopeTypeBindings();
        }

        /// <summary>
        /// Here a nonempty CampaignId always replaces the model's campaign id.
        /// </summary>
        public override async Task OnAfterSetModel(CreateCampaignScopeInput model)
        {
            await base.OnAfterSetModel(model);

            if (CampaignId != Guid.Empty)
            {
                Model.CampaignId = CampaignId;
            }

            ObserveModel();
            RefreshScopeTypeBindings();
        }

        private void ObserveModel()
        {
            // Guards against subscribing the same model twice.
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
            // Only scope type changes matter; edits to target fields need no refresh.
            if (e.PropertyName != nameof(CreateCampaignScopeInput.ScopeTypeCode))
            {
                return;
            }

            NormalizeScopeTargetFields();
            RefreshScopeTypeBindings();
            Model?.Invalidate();
        }

        /// <summary>
        /// All clears both target fields; SalesChannel and CustomerStatu keep TargetEntityType,
        /// which holds their chosen value, and clear TargetEntityId; all other types clear both.
        /// </summary>
        private void NormalizeScopeTargetFields()
        {
            if (Model == null)
            {
                return;
            }

            if (IsAllScopeSelected)
            {
                Model.TargetEntityId = null;
                Model.TargetEntityType = null;
                return;
            }

            if (IsSalesChannelScopeSelected || IsCustomerStatuScopeSelected)
            {
                Model.TargetEntityId = null;
                return;
            }

            Model.TargetEntityType = null;
            Model.TargetEntityId = null;
        }

        /// <summary>
        /// Derived properties have no setters, so each one is raised here whenever the type can
        /// change.
        /// </summary>
        private void RefreshScopeTypeBindings()
        {
            OnPropertyChanged(nameof(IsAllScopeSelected));
            OnPropertyChanged(nameof(IsProductScopeSelected));
            OnPropertyChanged(nameof(IsProductGroupScopeSelected));
            OnPropertyChanged(nameof(IsProductBrandScopeSelected));
            OnPropertyChanged(nameof(IsCustomerScopeSelected));
            OnPropertyChanged(nameof(IsCustomerGroupScopeSelected));
            OnPropertyChanged(nameof(IsCustomerStatuScopeSelected));
            OnPropertyChanged(nameof(IsSalesChannelScopeSelected));
            OnPropertyChanged(nameof(IsTargetSelectorVisible));
            OnPropertyChanged(nameof(IsTargetEntityIdVisible));
            OnPropertyChanged(nameof(IsTargetEntityTypeVisible));
            OnPropertyChanged(nameof(IsCustomerStatuSelectorVisible));
            OnPropertyChanged(nameof(TargetSelectorLabel));
        }
    }
}
