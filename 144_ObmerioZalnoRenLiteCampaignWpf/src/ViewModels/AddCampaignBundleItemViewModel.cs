/*
 * Backs the add/edit dialog for a campaign bundle item, tying it to the current campaign and
 * tracking which kind of entity it targets. After the base class creates or sets the model, the
 * campaign id is copied in and a PropertyChanged subscription is moved to the current model
 * instance. Changing the target entity type clears the chosen entity id and re-announces the three
 * target-type flags so the view can show the matching selector.
 */
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignBundleItems;
using Obmerio.Wpf.ViewModels;
using Obmerio.Core.ViewModels;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Campaign.Wpf.ViewModels
{
    public partial class AddCampaignBundleItemViewModel : AddViewModel<
        Guid,
        CreateCampaignBundleItemInput,
        UpdateCampaignBundleItemInput,
        CampaignBundleItemDto,
        ICampaignBundleItemAppService>
    {
        /// <summary>
        /// Model instance currently subscribed to; lets the handler be detached from a replaced
        /// model and prevents double subscription.
        /// </summary>
        private CreateCampaignBundleItemInput observedModel;

        public Guid CampaignId { get; set; }

        /// <summary>
        /// Builds a new list with localized names on every read; the codes match the strings the
        /// Is*TargetSelected properties compare against.
        /// </summary>
        public List<CodeDisplayName<string>> BundleTargetTypes =>
        [
            new("Product", L["CampaignScopeType_Product"]),
            new("ProductGroup", L["CampaignScopeType_ProductGroup"]),
            new("ProductBrand", L["CampaignScopeType_ProductBrand"])
        ];

        public bool IsProductTargetSelected =>
            string.Equals(Model?.TargetEntityType, "Product", StringComparison.OrdinalIgnoreCase);

        public bool IsProductGroupTargetSelected =>
            string.Equals(Model?.TargetEntityType, "ProductGroup", StringComparison.OrdinalIgnoreCase);

        public bool IsProductBrandTargetSelected =>
            string.Equals(Model?.TargetEntityType, "ProductBrand", StringComparison.OrdinalIgnoreCase);

        public AddCampaignBundleItemViewModel(ICampaignBundleItemAppService appService) : base(appService)
        {
            AddNewTitleResourceKey = "CampaignBundleItem_AddNewTitle";
            EditTitleResourceKey = "CampaignBundleItem_EditTitle";
            DuplicateTitleResourceKey = "CampaignBundleItem_DuplicateTitle";
            EditDialogOptions = new DialogOptions { Size = DialogSize.Large, Height = 320, Width = 560 };
            CreateDialogOptions = new DialogOptions { Size = DialogSize.Large, Height = 320, Width = 560 };
        }

        public override void OnCreateViewModel()
        {
            base.OnCreateViewModel();
            // Keeps an existing campaign id on a created model, while OnAfterSetModel overwrites
            // it whenever CampaignId is set.
            if (CampaignId != Guid.Empty && Model.CampaignId == Guid.Empty)
            {
                Model.CampaignId = CampaignId;
            }

            ObserveModel();
        }

        public override async Task OnAfterSetModel(CreateCampaignBundleItemInput model)
        {
            await base.OnAfterSetModel(model);
            if (CampaignId != Guid.Empty)
            {
                Model.CampaignId = CampaignId;
            }

            ObserveModel();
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
            // Only target-type changes matter; all other property changes are ignored.
            if (e.PropertyName != nameof(CreateCampaignBundleItemInput.TargetEntityType))
            {
                return;
            }

            // The previous id referred to an entity of the old type, so it is reset to Guid.Empty
            // rather than kept.
            Model.TargetEntityId = Guid.Empty;
            OnPropertyChanged(nameof(IsProductTargetSelected));
            OnPropertyChanged(nameof(IsProductGroupTargetSelected));
            OnPropertyChanged(nameof(IsProductBrandTargetSelected));
        }
    }
}
