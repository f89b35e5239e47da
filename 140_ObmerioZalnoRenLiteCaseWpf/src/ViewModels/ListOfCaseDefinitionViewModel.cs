/*
 * Lists case definitions in a grid and loads rows through the app service's detail list call,
 * bounded by the shared date range filter, reloading whenever that filter raises Refresh. Loaded
 * rows are marked clean with dirty tracking active. If the ValidateListInlineEditing layout
 * setting is on, each row also gets code and name uniqueness rules and is validated at once. A
 * command opens the case transaction list for the selected row, using this list's date range.
 */
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Grid.LookUp;
using FluentValidation;

using Obmerio.ZalnoRen.Lite.Case.Application.Contracts.CaseDefinitions;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.Constants;
using Obmerio.Core.Dtos;
using Obmerio.Core.Helpers;
using Obmerio.Core.ViewModels;
using DevExpress.Mvvm; // IAsyncCommand için
using Obmerio.ZalnoRen.Lite.Core;
using Obmerio.ZalnoRen.Lite.Case.Wpf.Validators;
using Obmerio.Wpf.Abstractions.Settings;
using Obmerio.Wpf.Helpers;
using Obmerio.Wpf.ViewModels;
using Telerik.DataSource;
using Telerik.DataSource.Extensions;
using Telerik.DataSource.DataLoadOptionsAdapter;

namespace Obmerio.ZalnoRen.Lite.Case.Wpf.ViewModels
{
    public class ListOfCaseDefinitionViewModel : ListOfViewModel<Guid, CreateCaseDefinitionInput, UpdateCaseDefinitionInput, CaseDefinitionDto, ICaseDefinitionAppService>
    {
        public Obmerio.Wpf.ViewModels.DateRangeFilterViewModel DateRangeFilter { get; set; }

        public IAsyncCommand CaseTransactionListCommand { get; }

        /// <summary>
        /// Expression-bodied, so each access builds a new CaseDefinitionValidator.
        /// </summary>
        private CaseDefinitionValidator caseDefinitionValidator => new CaseDefinitionValidator();

        public ListOfCaseDefinitionViewModel(ICaseDefinitionAppService dataService) : base(dataService)
        {
            CaseTransactionListCommand = new AsyncCommand(OnCaseTransactionListCommand);
            ListTitleResourceKey = "CaseDefinition_ListTitle";
            AddViewName = "AddCaseDefinition";
            EditViewName = "EditCaseDefinition";
            DuplicateViewName = "AddCaseDefinition";
            ListDialogOptions = new DialogOptions { Size = DialogSize.Large, Height = 520, Width = 900 };
            // The detail list drops request filters (its SQL is limited by the date range), so the
            // quick search runs on the loaded rows.
            ModelQuickFilterFields = [nameof(CaseDefinitionDto.Code), nameof(CaseDefinitionDto.CaseName)];
            DateRangeFilter = new DateRangeFilterViewModel("TransactionDate", true);
            DateRangeFilter.Refresh += async (s, e) => await RefreshAsync();
            // A failed service result yields null instead of throwing. The start, end and
            // ZeroFilter values are read on each load, so date range changes apply on the next
            // refresh.
            ReadDataMethod = async request => (await dataService.GetDetailListAsync(request, DateRangeFilter.StartDate,
                DateRangeFilter.EndDate, DateRangeFilter.ZeroFilter)).TryEnsureSuccess(out var data) ? data : null;
        }

        protected override async Task InitializeItemsAsync(IEnumerable<CaseDefinitionDto> items)
        {
            var layoutSettings = userSettingsManager.GetObject("LayoutSettings", new LayoutSettingsModel());
            // A missing settings object or an unset flag both count as false, which takes the
            // lighter path below.
            var isDirtyActive = layoutSettings?.ValidateListInlineEditing ?? false;

            // Normal akış: active dirty ile verileri işaretle
            if (!isDirtyActive)
            {
                // On this path rows are only reset to clean with dirty tracking on; no rules are
                // added or run.
                foreach (var item in items)
                {
                    item.SetIsDirty(false);
                    item.SetIsDirtyActive(true);
                }
                return;
            }

            // Dirty active akışında hepsine tekrar validasyon ekle
            foreach (var item in items)
            {
                item.SetIsDirty(false);
                item.SetIsDirtyActive(true);
                // The row is initialized before its ValidatorService is read, and the rules are
                // appended to that row's own validator.
                await item.InitializeAsync();
                var validatorService = item.ValidatorService as ValidatorService<CaseDefinitionDto>;
                // The rule targets the whole model so the check can use both fields; the row's Id
                // is passed with its Code to the cached check.
                validatorService.Validator
                    .RuleFor(x => x)
                    .MustAsync((m, cancellation) =>
                    {
                        return caseDefinitionValidator.IsCodeUniqueCached(m.Code, m.Id);
                    })
                    .WithMessage(L["CaseDefinition_Code_UniqueValidation"]);
                
                // Same pattern for CaseName, with its own message key.
                validatorService.Validator
                    .RuleFor(x => x)
                    .MustAsync((m, cancellation) =>
                    {
                        return caseDefinitionValidator.IsCaseNameUniqueCached(m.CaseName, m.Id);
                    })
                    .WithMessage(L["CaseDefintion_CaseName_UniqueValidation"]);
                
                // Validating right after adding the rules shows duplicate errors as soon as the
                // list loads.
                await item.ValidateAsync();
            }
        }
        
        private async Task OnCaseTransactionListCommand()
        {
            // With no row selected, only a warning is shown and nothing opens.
            if (SelectedRecord == null) {
                OnNotify(L["SelectRecordForDetailsMessage"], MessageTypes.Warning);
                return;
            }
            // Runs against the new transaction list view model. It copies the selected row's Id
            // and this list's start, end and filter type so both lists cover the same range.
            Action<ListOfCaseTransactionViewModel> options = (ListOfCaseTransactionViewModel options) =>
            {
                options.CaseDefinitionId = SelectedRecord.Id;
                options.DateRangeFilter.StartDate = DateRangeFilter.StartDate;
                options.DateRangeFilter.EndDate = DateRangeFilter.EndDate;
                options.DateRangeFilter.FilterType = DateRangeFilter.FilterType;
            };
            await AppCommands.ShowListView<ListOfCaseTransactionViewModel>("ListOfCaseTransaction", options);
        }
        
        // Set parameters for navigation
        public override async Task<System.Dynamic.ExpandoObject> OnSetModelParameters(System.Dynamic.ExpandoObject model, CrudViewMode crudViewMode)
        {
            // The base call's returned object is not used; only the fresh parameters below are
            // returned.
            await base.OnSetModelParameters(model, crudViewMode);
            
            System.Dynamic.ExpandoObject parameters = new System.Dynamic.ExpandoObject();

            // Only Add mode passes InternalId 0; every other mode returns an empty object.
            if (crudViewMode == CrudViewMode.Add)
            {
                parameters.TryAdd("InternalId", 0);
            }

            return parameters;
        }
        
        protected override async Task OnEntityFilter()
        {
            // The date range filters join the entity request before the base filtering runs. With
            // no filters set, the request is left as is.
            if (DateRangeFilter.Filters != null)
            {
                entityDataSourceRequest.Filters.Add(DateRangeFilter.Filters);
            }

            await base.OnEntityFilter();
        }
    }
}
