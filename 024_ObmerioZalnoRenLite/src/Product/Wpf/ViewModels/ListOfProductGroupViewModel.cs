/*
 * Presents product groups as an editable list, giving the inherited list its title key, one shared
 * add/edit/duplicate view and a quick filter on group name. Loaded rows get their dirty tracking
 * reset. When the layout settings enable inline-edit validation, each row also gets an async
 * group-name uniqueness rule and is validated immediately.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DevExpress.Mvvm;
using FluentValidation;
using FluentValidation.Results;
using Obmerio.Core.Dtos;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.ProductGroups;
using Obmerio.ZalnoRen.Lite.Product.Wpf.Validators;

using Obmerio.Wpf.Abstractions.Settings;
using Obmerio.Wpf.ViewModels;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Product.Wpf.ViewModels;

public class ListOfProductGroupViewModel
  : ListOfViewModel<Guid, CreateProductGroupInput, UpdateProductGroupInput, ProductGroupDto, IProductGroupAppService>
{
  public DateRangeFilterViewModel DateRangeFilter { get; set; } = new();

  public ListOfProductGroupViewModel(IProductGroupAppService dataService) : base(dataService)
  {
    ListTitleResourceKey = "ProductGroup_ListTitle";
    AddViewName = "AddOrEditProductGroup";
    EditViewName = "AddOrEditProductGroup";
    DuplicateViewName = "AddOrEditProductGroup";
    EntityQuickFilterFields = [nameof(ProductGroupDto.GroupName)];
  }

  /// <summary>
  /// Expression-bodied, so a fresh validator is created on every read, including each time the
  /// uniqueness rule runs.
  /// </summary>
  private ProductGroupValidator productGroupValidator => new ProductGroupValidator();

  protected override async Task InitializeItemsAsync(IEnumerable<ProductGroupDto> items)
  {
    // A missing settings object or an unset ValidateListInlineEditing flag means rows are only
    // reset, never validated.
    LayoutSettingsModel settings = userSettingsManager.GetObject<LayoutSettingsModel>("LayoutSettings", new LayoutSettingsModel());
    if (!(settings?.ValidateListInlineEditing ?? false))
    {
      foreach (var item in items)
      {
        item.SetIsDirty(false);
        item.SetIsDirtyActive(true);
      }
      return;
    }

    foreach (var item in items)
    {
      // Dirty is cleared before tracking is switched on, so loading itself never leaves a row
      // marked dirty.
      item.SetIsDirty(false);
      item.SetIsDirtyActive(true);

      await item.InitializeAsync();

      // Added per row after InitializeAsync, because the rule belongs to that row's validator; the
      // row's group name and Id go to the cached uniqueness check, and ValidateAsync runs the rule
      // immediately.
      DefaultValidatorOptions.WithMessage((item.ValidatorService as ValidatorService<ProductGroupDto>).Validator.RuleFor(x => x)
        .MustAsync((m, cancellation) => productGroupValidator.IsGroupNameUniqueCached(m.GroupName, m.Id)), L["ProductGroup_GroupName_UniqueValidation"]);

      await item.ValidateAsync();
    }
  }
}
