/*
 * A dialog view model for installment rules, where the model's Scope string decides which one of a
 * product, product group or product brand selector is shown. A Scope change clears all three
 * target ids and re-raises the three visibility properties. OnAfterSetModel raises the same
 * notifications after a model is assigned. After a save, the "InstallmentRules" entry in
 * DynamicCache is reloaded.
 */
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Rules;
using Obmerio.Wpf.ViewModels;
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows;

namespace Obmerio.ZalnoRen.Lite.Installment.Wpf.ViewModels
{
    public class AddInstallmentRuleViewModel : AddViewModel<Guid, CreateInstallmentRuleInput, UpdateInstallmentRuleInput, InstallmentRuleDto, IInstallmentRuleAppService>
    {
        /// <summary>
        /// Scope is matched by exact string. With a null model or any other value, all three of
        /// these selectors collapse.
        /// </summary>
        public Visibility ProductVisibility =>
            Model?.Scope == "Product" ? Visibility.Visible : Visibility.Collapsed;

        public Visibility ProductGroupVisibility =>
            Model?.Scope == "ProductGroup" ? Visibility.Visible : Visibility.Collapsed;

        public Visibility ProductBrandVisibility =>
            Model?.Scope == "ProductBrand" ? Visibility.Visible : Visibility.Collapsed;

        public AddInstallmentRuleViewModel(IInstallmentRuleAppService appService) : base(appService)
        {
            AddNewTitleResourceKey = "InstallmentRule_AddNewTitle";
            EditTitleResourceKey = "InstallmentRule_EditTitle";
            DuplicateTitleResourceKey = "InstallmentRule_DuplicateTitle";
            EditDialogOptions = new DialogOptions() { Size = DialogSize.Large, Height = 400, Width = 460 };
            CreateDialogOptions = new DialogOptions() { Size = DialogSize.Large, Height = 400, Width = 460 };

            // The handler is attached to the Model instance that exists at construction time.
            Model.PropertyChanged += OnModelPropertyChanged;
        }

        public override async Task OnAfterSetModel(CreateInstallmentRuleInput model)
        {
            await base.OnAfterSetModel(model);
            // A new model may carry a different Scope, so bindings must re-read all three
            // visibilities.
            OnPropertyChanged(nameof(ProductVisibility));
            OnPropertyChanged(nameof(ProductGroupVisibility));
            OnPropertyChanged(nameof(ProductBrandVisibility));
        }

        protected override async Task OnAfterSave(CreateInstallmentRuleInput model)
        {
            await base.OnAfterSave(model);
            // This runs after the base save finishes, so the reloaded cache can include the rule
            // just saved.
            await DynamicCache.Instance.ReLoad("InstallmentRules");
        }

        private void OnModelPropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(CreateInstallmentRuleInput.Scope))
            {
                // All three ids are cleared so that an id chosen under the previous scope does not
                // stay on the model and get saved with the new scope.
                Model!.ProductId = null;
                Model.ProductGroupId = null;
                Model.ProductBrandId = null;

                OnPropertyChanged(nameof(ProductVisibility));
                OnPropertyChanged(nameof(ProductGroupVisibility));
                OnPropertyChanged(nameof(ProductBrandVisibility));
            }
        }
    }
}
