/*
 * Edits an installment rule whose Scope string decides whether the product, product group or brand
 * selector is shown. The three visibility properties are computed from Model.Scope and have no
 * setters. The view learns of changes only through the notifications raised after a model is set
 * and whenever Scope changes. A Scope change also clears all three ids, so a selection made under
 * the earlier scope is not saved. After an update, the shared "InstallmentRules" cache is
 * reloaded.
 */
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Rules;
using Obmerio.Wpf.ViewModels;
using System.ComponentModel;
using System.Windows;

namespace Obmerio.ZalnoRen.Lite.Installment.Wpf.ViewModels;

/// <summary>
/// ViewModel for editing the underlying model of the <see cref="InstallmentRuleDto"/> class.
/// </summary>
public class EditInstallmentRuleViewModel : EditViewModel<Guid, 
    CreateInstallmentRuleInput, UpdateInstallmentRuleInput, InstallmentRuleDto, IInstallmentRuleAppService>
{
    /// <summary>
    /// The string compare is exact and case-sensitive. A Scope of "ProductGroup" shows only the
    /// group selector, while any other value, or a null Model, collapses all three.
    /// </summary>
    public Visibility ProductVisibility => Model?.Scope == "Product" ? Visibility.Visible : Visibility.Collapsed;
    public Visibility ProductGroupVisibility => Model?.Scope == "ProductGroup" ? Visibility.Visible : Visibility.Collapsed;
    public Visibility ProductBrandVisibility => Model?.Scope == "ProductBrand" ? Visibility.Visible : Visibility.Collapsed;

    public EditInstallmentRuleViewModel(IInstallmentRuleAppService appService) : base(appService)
    {
        AddNewTitleResourceKey = "InstallmentRule_AddNewTitle";
        EditTitleResourceKey = "InstallmentRule_EditTitle";
        DuplicateTitleResourceKey = "InstallmentRule_DuplicateTitle";

        EditDialogOptions = new DialogOptions() { Size = DialogSize.CustomSize, Height = 400, Width = 460 };
        CreateDialogOptions = new DialogOptions() { Size = DialogSize.CustomSize, Height = 400, Width = 460 };
        ((INotifyPropertyChanged)Model).PropertyChanged += OnModelPropertyChanged;
    }

    /// <summary>
    /// The base logic runs first so the new model is in place before the bindings re-read the three
    /// computed properties.
    /// </summary>
    public override async Task OnAfterSetModel(UpdateInstallmentRuleInput model)
    {
        await base.OnAfterSetModel(model);
        OnPropertyChanged(nameof(ProductVisibility));
        OnPropertyChanged(nameof(ProductGroupVisibility));
        OnPropertyChanged(nameof(ProductBrandVisibility));
    }

    protected override async Task OnAfterUpdate(UpdateInstallmentRuleInput model)
    {
        await base.OnAfterUpdate(model);
        // The reload waits for the base update, so other readers of the cache get the rule as just
        // saved.
        await DynamicCache.Instance.ReLoad("InstallmentRules");
    }

    private void OnModelPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only a Scope change acts here. Clearing the ids below may raise further events, but
        // those name other properties and fall through.
        if (e.PropertyName == nameof(InstallmentRuleDto.Scope))
        {
            // The ids are cleared before the visibility notifications, so a newly shown selector
            // starts empty.
            Model.ProductId = null;
            Model.ProductGroupId = null;
            Model.ProductBrandId = null;
            OnPropertyChanged(nameof(ProductVisibility));
            OnPropertyChanged(nameof(ProductGroupVisibility));
            OnPropertyChanged(nameof(ProductBrandVisibility));
        }
    }
}
