/*
 * Dialog view model for creating or editing a campaign bundle item, offering three target types
 * (product, product group and product brand) and a flag for each that tells whether it is
 * selected. After a model is set, it subscribes to that model's property changes. Whenever the
 * target type changes, the target id is reset to Guid.Empty and all three flags raise
 * notifications again.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DevExpress.Mvvm.Native;
using Obmerio.Core.Common;
using Obmerio.Core.ViewModels;
using System.ComponentModel;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignBundleItems;
using Obmerio.Wpf.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Campaign.Wpf.ViewModels;
    public class EditCampaignBundleItemViewModel
        : EditViewModel<Guid, CreateCampaignBundleItemInput, UpdateCampaignBundleItemInput,
            CampaignBundleItemDto, ICampaignBundleItemAppService>
    {
        /// <summary>
        /// The model instance currently subscribed to, so the handler can be detached when a
        /// different model is set.
        /// </summary>
        private UpdateCampaignBundleItemInput? observedModel;

        public Guid CampaignId { set; get; }

        /// <summary>
        /// Builds a new list on every read, with labels localized at that moment; its codes are the
        /// same ones the selection flags compare against.
        /// </summary>
        public List<CodeDisplayName<string>> BundleTargetTypes => new()
        {
            new CodeDisplayName<string>("Product", L["CampaignScopeType_Product"]),
            new CodeDisplayName<string>("ProductGroup", L["CampaignScopeType_ProductGroup"]),
            new CodeDisplayName<string>("ProductBrand", L["CampaignScopeType_ProductBrand"])
        };

        /// <summary>
        /// The comparison ignores case, so "product" also counts as the product target.
        /// </summary>
        public bool IsProductTargetSelected =>
            string.Equals(Model?.TargetEntityType, "Product", StringComparison.OrdinalIgnoreCase);

        public bool IsProductGroupTargetSelected =>
            string.Equals(Model?.TargetEntityType, "ProductGroup", StringComparison.OrdinalIgnoreCase);

        public bool IsProductBrandTargetSelected =>
            string.Equals(Model?.TargetEntityType, "ProductBrand", StringComparison.OrdinalIgnoreCase);

        public EditCampaignBundleItemViewModel(ICampaignBundleItemAppService appService)
            : base(appService)
        {
            AddNewTitleResourceKey = "CampaignBundleItem_AddNewTitle";
            EditTitleResourceKey = "CampaignBundleItem_EditTitle";
            DuplicateTitleResourceKey = "CampaignBundleItem_DuplicateTitle";
            EditDialogOptions = new DialogOptions { Size = DialogSize.ExtraLarge, Height = 320, Width = 560 };
            CreateDialogOptions = new DialogOptions { Size = DialogSize.ExtraLarge, Height = 320, Width = 560 };
        }

        public override async Task OnAfterSetModel(UpdateCampaignBundleItemInput model)
        {
            await base.OnAfterSetModel(model);
            ObserveModel();
        }

        /// <summary>
        /// Attaches only once per model instance and detaches from a replaced model, because the
        /// handler resets the current Model's target id and an old model's events would otherwise
        /// clear it.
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
            if (e.PropertyName != nameof(UpdateCampaignBundleItemInput.TargetEntityType))
            {
                return;
            }

            // An id chosen under the previous target type would refer to the wrong kind of entity,
            // so it is reset before the flags raise notifications.
            Model!.TargetEntityId = Guid.Empty;

            OnPropertyChanged(nameof(IsProductTargetSelected));
            OnPropertyChanged(nameof(IsProductGroupTargetSelected));
            OnPropertyChanged(nameof(IsProductBrandTargetSelected));
        }
    }
