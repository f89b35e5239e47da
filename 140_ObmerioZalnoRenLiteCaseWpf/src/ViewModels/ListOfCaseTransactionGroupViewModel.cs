/*
 * Lists case transaction groups on top of a generic CRUD list base, which is given the dialog
 * sizes, view names and a read delegate. The read delegate passes the date range filter's
 * ZeroFilter to GetDetailListAsync, and that filter's Refresh event reloads the list. Loaded items
 * get dirty tracking reset. When the inline-validation layout setting is not switched off, each
 * item also gets a group-name uniqueness rule and is validated at once. Text filtering matches
 * group names, and entity filtering adds the date range filters before the base step runs.
 */
using FluentValidation;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Case.Application.Contracts;
using Obmerio.ZalnoRen.Lite.Case.Application.Contracts.CaseTransactionGroups;
using Obmerio.ZalnoRen.Lite.Case.Wpf.Validators;
using Obmerio.Wpf.ViewModels;
using System.Dynamic;
using System.Linq.Expressions;
using Telerik.DataSource;
using WpfAbstractions = Obmerio.Wpf.Abstractions;

namespace Obmerio.ZalnoRen.Lite.Case.Wpf.ViewModels;

public class ListOfCaseTransactionGroupViewModel : ListOfViewModel<Guid,
                                                                   CreateCaseTransactionGroupInput,
                                                                   UpdateCaseTransactionGroupInput,
                                                                   CaseTransactionGroupDto,
                                                                   ICaseTransactionGroupAppService>
{
  #region Properties
  public DateRangeFilterViewModel DateRangeFilter { get; set; }
  /// <summary>
  /// Expression-bodied, so every access builds a new validator, including each run of the
  /// uniqueness rule registered below.
  /// </summary>
  CaseTransactionGroupValidator caseTransactionGroupValidator => new CaseTransactionGroupValidator();
  #endregion

  #region Constructors
  public ListOfCaseTransactionGroupViewModel(ICaseTransactionGroupAppService dataService) : base(dataService)
  {
    ListTitleResourceKey = "CaseTransactionGroup_ListTitle";
    AddViewName = "AddCaseTransactionGroup";
    EditViewName = "EditCaseTransactionGroup";
    DuplicateViewName = "AddCaseTransactionGroup";
    ListDialogOptions = new DialogOptions { Size = DialogSize.Large, Height = 520, Width = 800 };
    // The date range filters the transactions the group totals are summed over.
    DateRangeFilter = new DateRangeFilterViewModel("TransactionDate", true);
    DateRangeFilter.Refresh += async (s, e) => await RefreshAsync();
    // When TryEnsureSuccess reports failure, the delegate hands null to the base class instead of
    // data.
    ReadDataMethod = async request => (await dataService.GetDetailListAsync(request, DateRangeFilter.ZeroFilter))
      .TryEnsureSuccess(out var data) ? data : null;
  }
  #endregion

  #region Methods
  protected override async Task InitializeItemsAsync(IEnumerable<CaseTransactionGroupDto> items)
  {
    // Get Layout Settings
    WpfAbstractions.Settings.LayoutSettingsModel? layoutSettings = userSettingsManager.GetObject("LayoutSettings", new WpfAbstractions.Settings.LayoutSettingsModel());

    // Check if the validateListInline setting is Passive
    if (!layoutSettings?.ValidateListInlineEditing ?? false)
    {
      // Set the IsDirty property to false
      foreach (CaseTransactionGroupDto item in items)
      {
        // Items are marked clean before tracking is switched on.
        item.SetIsDirty(false);
        item.SetIsDirtyActive(true);
      }

      return;
    }

    // Each item's validator gets a whole-object rule checking that its GroupName is unique apart
    // from its own Id, with a localized message, and is then validated immediately.
    foreach (CaseTransactionGroupDto item in items)
    {
      item.SetIsDirty(false);
      item.SetIsDirtyActive(true);

      // Initialize Localization
      await item.InitializeAsync();


      // Register The Unique Validation
      DefaultValidatorOptions.WithMessage(((ValidatorService<CaseTransactionGroupDto>)item.ValidatorService).Validator.RuleFor(x => x)
                                              .MustAsync(async (m, cancellation) => await caseTransactionGroupValidator.IsGroupNameUniqueCached(m.GroupName, m.Id)),
                                            L["CaseTransactionGroup_GroupName_UniqueValidation"]);

      // Validate the item
      await item.ValidateAsync();
    }
  }

  protected override Task OnModelFilter(List<CaseTransactionGroupDto> items)
  {
    // Apply filtering
    List<CaseTransactionGroupDto> filteredItems = items;

    // Texts of two characters or fewer show every item; "abc % def" becomes ["abc", "def"], since
    // entries are trimmed and empty ones dropped.
    if (!string.IsNullOrEmpty(FilterText) && FilterText.Length > 2)
    {
      List<string> filters = FilterText.Split('%', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries).ToList();
      filteredItems = items.AsQueryable().MultiValueContainsAny(filters, w => w.GroupName, StringComparison.InvariantCultureIgnoreCase, true).ToList();
    }

    // Call the base method with the filtered items
    return base.OnModelFilter(filteredItems);
  }

  public override async Task<ExpandoObject> OnSetModelParameters(ExpandoObject model, CrudViewMode crudViewMode)
  {
    // The base result is discarded; Add mode yields only InternalId = 0, and every other mode
    // yields an empty object.
    await base.OnSetModelParameters(model, crudViewMode);

    ExpandoObject parameters = new ExpandoObject();

    if (crudViewMode == CrudViewMode.Add)
    {
      parameters.TryAdd("InternalId", 0);
    }

    return parameters;
  }

  protected override async Task OnEntityFilter()
  {
    // A null Filters leaves the request without a date restriction.
    if (DateRangeFilter.Filters != null) entityDataSourceRequest.Filters.Add(DateRangeFilter.Filters);

    await base.OnEntityFilter();
  }
  #endregion
}
