/*
 * Drives an edit dialog for one campaign scope, deciding from ScopeTypeCode which target inputs
 * are shown and which caption the target selector uses. After the base class creates or loads a
 * model, the parent CampaignId is stamped onto it, the model's PropertyChanged is subscribed and
 * every derived flag is re-announced. A change to ScopeTypeCode clears target fields the new type
 * does not use, refreshes the flags and calls Invalidate on the model.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignScopes;
using Obmerio.Wpf.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Campaign.Wpf.ViewModels
{
    public class EditCampaignScopeViewModel : EditViewModel<Guid, CreateCampaignScopeInput, UpdateCampaignScopeInput, CampaignScopeDto, ICampaignScopeAppService>
    {
        public EditCampaignScopeViewModel(ICampaignScopeAppService appService) : base(appService)
        {
            AddNewTitleResourceKey = "CampaignScope_AddNewTitle";
            EditTitleResourceKey = "CampaignScope_EditTitle";
            DuplicateTitleResourceKey = "CampaignScope_DuplicateTitle";
            EditDialogOptions = new DialogOptions
            {
                Size = DialogSize.Medium,
                Height = 360,
                Width = 560
            };
            CreateDialogOptions = new DialogOptions
            {
                Size = DialogSize.Medium,
                Height = 360,
                Width = 560
            };
        }

        /// <summary>
        /// Parent campaign id from the caller; Guid.Empty leaves the model's CampaignId as created
        /// or loaded.
        /// </summary>
        public Guid CampaignId { get; set; }

        /// <summary>
        /// Each flag compares ScopeTypeCode case-insensitively, and every flag is false with no
        /// model or a null code.
        /// </summary>
        public bool IsAllScopeSelected =>
            string.Equals(Model?.ScopeTypeCode, "All", StringComparison.OrdinalIgnoreCase);

        public bool IsProductScopeSelected =>
            string.Equals(Model?.ScopeTypeCode, "Product", StringComparison.OrdinalIgnoreCase);

        public bool IsProductGroupScopeSelected =>
            string.Equals(Model?.ScopeTypeCode, "ProductGroup", StringComparison.OrdinalIgnoreCase);

        public bool IsProductBrandScopeSelected =>
            string.Equals(Model?.ScopeTypeCode, "ProductBrand", StringComparison.OrdinalIgnoreCase);

        public bool IsCustomerScopeSelected =>
            string.Equals(Model?.ScopeTypeCode, "Customer", StringComparison.OrdinalIgnoreCase);

        public bool IsCustomerGroupScopeSelected =>
            string.Equals(Model?.ScopeTypeCode, "CustomerGroup", StringComparison.OrdinalIgnoreCase);

        public bool IsCustomerStatuScopeSelected =>
            string.Equals(Model?.ScopeTypeCode, "CustomerStatu", StringComparison.OrdinalIgnoreCase);

        public bool IsSalesChannelScopeSelected =>
            string.Equals(Model?.ScopeTypeCode, "SalesChannel", StringComparison.OrdinalIgnoreCase);

        /// <summary>
        /// True for any code but All, including null and unknown codes.
        /// </summary>
        public bool IsTargetSelectorVisible => !IsAllScopeSelected;

        public bool IsTargetEntityTypeVisible => IsSalesChannelScopeSelected;

        public bool IsCustomerStatuSelectorVisible => IsCustomerStatuScopeSelected;

        /// <summary>
        /// Constant false, so the id input stays hidden for every scope type.
        /// </summary>
        public bool IsTargetEntityIdVisible => false;

        /// <summary>
        /// Matches the code with exact case; anything unmatched, including null, gets the
        /// TargetEntityType caption.
        /// </summary>
        public string TargetSelectorLabel =>
            Model?.ScopeTypeCode switch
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

        /// <summary>
        /// Model instance currently subscribed to, so the handler can be moved when a different
        /// model instance is set.
        /// </summary>
        private UpdateCampaignScopeInput observedModel;

        public override void OnCreateViewModel()
        {
            base.OnCreateViewModel();

            // Fills the campaign only for a model that does not have one yet.
            if (CampaignId != Guid.Empty && Model.CampaignId == Guid.Empty)
            {
                Model.CampaignId = CampaignId;
            }

            ObserveModel();
            RefreshScopeTypeBindings();
        }

        public override async Task OnAfterSetModel(UpdateCampaignScopeInput model)
        {
            await base.OnAfterSetModel(model);

            // Overwrites the loaded model's campaign whenever a non-empty CampaignId was supplied.
            if (CampaignId != Guid.Empty)
            {
                Model.CampaignId = CampaignId;
            }

            ObserveModel();
            RefreshScopeTypeBindings();
        }

        private void ObserveModel()
        {
            // The same instance means the handler is already attached; returning avoids a
            // duplicate subscription.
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
            // Only a scope type change affects visibility or target fields.
            if (e.PropertyName != nameof(UpdateCampaignScopeInput.ScopeTypeCode))
            {
                return;
            }

            // Normalization reads the flags for the new type, so it runs after the code has
            // changed and before the view is told to re-evaluate them.
            NormalizeScopeTargetFields();
            RefreshScopeTypeBindings();
            Model?.Invalidate();
        }

        private void NormalizeScopeTargetFields()
        {
            if (Model == null)
            {
                return;
            }

            // All needs no target, so both target fields are cleared.
            if (IsAllScopeSelected)
            {
                Model.TargetEntityId = null;
                Model.TargetEntityType = null;
                return;
            }

            // SalesChannel and CustomerStatu keep TargetEntityType and drop only the id.
            if (IsSalesChannelScopeSelected || IsCustomerStatuScopeSelected)
            {
                Model.TargetEntityId = null;
                return;
            }

            // Every other type, including unknown codes, clears both target fields.
            Model.TargetEntityType = null;
            Model.TargetEntityId = null;
        }

        /// <summary>
        /// Derived properties raise no notifications of their own when ScopeTypeCode changes, so
        /// each is raised here; one missing from this list would show a stale value.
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
