/*
 * Loads a grid's rows in two stages: a Telerik DataSourceRequest, with optional quick-filter
 * descriptors, is passed to ReadDataMethod, and the returned rows are then filtered and sorted
 * locally by a second request before being initialized, validated and placed in Records.
 * FilterText drives both stages. Setting it schedules a debounced RefreshAsync, which clears both
 * requests' filters and calls OnReadData to rebuild them from the current text. Subclasses supply
 * ReadDataMethod and the field lists, and can hook in through OnEntityFilter and OnModelFilter.
 * OnReadData waits for any running load, then reports the outcome through the base class's
 * completed or failed events.
 */
using System.Collections.ObjectModel;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.Core.Extensions;
using Obmerio.Wpf.Helpers;
using DevExpress.Mvvm;
using Telerik.DataSource;
using Telerik.DataSource.Extensions;

namespace Obmerio.Wpf.ViewModels;

/// <summary>
/// Generic list view model whose rows are TListModel items read through a TService; the key type
/// only constrains the row model.
/// </summary>
public abstract class ListOfViewModel<TKey, TListModel, TService> : ListOfViewModelBase
    where TListModel : ValidatableDto<TKey>, new()
    where TService : IBaseAppService
{
    /// <summary>
    /// Stored for subclasses; this class itself only assigns it.
    /// </summary>
    protected TService dataService;

    private string filterText = string.Empty;
    /// <summary>
    /// Created lazily on the first FilterText set and kept, so successive sets go through the same
    /// debounced wrapper.
    /// </summary>
    private Action refreshDebounced;

    /// <summary>
    /// Request sent to the service with Page 1 and PageSize 0; sorts come from EntityDefaultSorting
    /// and filters are rebuilt on each read.
    /// </summary>
    protected DataSourceRequest entityDataSourceRequest = new()
    {
        Page = 1, 
        PageSize = 0,
        Sorts = new List<SortDescriptor>(), 
        Filters = new List<IFilterDescriptor>()
    };

    /// <summary>
    /// List of fields the service request is filtered on when filter text is given.
    /// </summary>
    public List<string> EntityQuickFilterFields { get; set; } = new List<string>();

    /// <summary>
    /// Request applied in memory, in OnModelFilter, to the rows the service returned.
    /// </summary>
    protected DataSourceRequest modelDataSourceRequest = new()
    {
        Page = 1,
        PageSize = 0,
        Sorts = new List<SortDescriptor>(), 
        Filters = new List<IFilterDescriptor>()
    };

    /// <summary>
    /// List of fields to filter the <see cref="Records"/> with if it contains filter text.
    /// </summary>
    public List<string> ModelQuickFilterFields { get; set; } = new List<string>();

    /// <summary>
    /// The <see cref="SelectedRecord"/> represent the selected row in the grid.
    /// </summary>
    public TListModel SelectedRecord { get; set; }

    /// <summary>
    /// The <see cref="Records"/> represent observable collection to populate the grid.
    /// </summary>
    public ObservableCollection<TListModel> Records { get; set; }

    /// <summary>
    /// The <see cref="FilterText"/> represents the text used to filter the <see cref="Records"/>.
    /// </summary>
    public string FilterText
    {
        get => filterText; 
        set
        {
            // Null is stored as empty, so the Length checks in OnReadData cannot throw.
            filterText = value ?? "";
            refreshDebounced ??= new Action(() => RefreshAsync()).Debounce(500);

            // Refreshes only when the text is cleared or longer than 3 characters; e.g. typing
            // "abcd" schedules a refresh 500 ms after the last change, while "abc" schedules none.
            if (!string.IsNullOrEmpty(filterText))
            {
                if (filterText.Length > 3)
                {
                    refreshDebounced();
                }
            }
            else
            {
                refreshDebounced();
            }
        }
    }

    private List<SortDescriptor> entityDefaultSorting = new();

    public List<SortDescriptor> EntityDefaultSorting
    {
        get => entityDefaultSorting;
        set
        {
            entityDefaultSorting = value;

            // Appends to the request's sorts rather than replacing them, so sorts from an earlier
            // assignment remain in the request.
            entityDataSourceRequest.Sorts.AddRange(entityDefaultSorting);
        }
    }

    public ListOfViewModel(TService dataService)
    {
        this.dataService = dataService;
    }

    /// <summary>
    /// ORs one Contains filter per field over the whole FilterText; e.g. fields Name and Code with
    /// "abc" keep rows where either field contains "abc".
    /// </summary>
    protected void BuildEntityQuickFilter()
    {
        var compositeFilterDescriptor = new CompositeFilterDescriptor
        {
            LogicalOperator = FilterCompositionLogicalOperator.Or,
            FilterDescriptors = new FilterDescriptorCollection()
        };

        foreach (var field in EntityQuickFilterFields)
        {
            var filter = new FilterDescriptor(field, FilterOperator.Contains, FilterText)
            {
                MemberType = typeof(string)
            };

            compositeFilterDescriptor.FilterDescriptors.Add(filter);
        }

        // Added to the existing filters; RefreshAsync clears them first, so repeated refreshes
        // don't pile up composites.
        entityDataSourceRequest.Filters.Add(compositeFilterDescriptor);
    }

    protected virtual Task OnEntityFilter()
    {
        return Task.CompletedTask;
    }

    private List<SortDescriptor> modelDefaultSorting = new();

    public List<SortDescriptor> ModelDefaultSorting
    {
        get => modelDefaultSorting;
        set
        {
            modelDefaultSorting = value;

            modelDataSourceRequest.Sorts.AddRange(ModelDefaultSorting);
        }
    }

    protected void BuildModelQuickFilter()
    {
        var compositeFilterDescriptor = new CompositeFilterDescriptor
        {
            LogicalOperator = FilterCompositionLogicalOperator.Or, 
            FilterDescriptors = new FilterDescriptorCollection()
        };

        // Splits on '%' so several terms can be given, dropping empty pieces; "red % blue" with
        // fields Name and Code yields four Contains filters, all ORed, so a row matching any term
        // in any field is kept.
        var filters = FilterText.Split('%', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);

        foreach (var filterText in filters)
        {
            foreach (var field in ModelQuickFilterFields)
            {
                var filter = new FilterDescriptor(field, FilterOperator.Contains, filterText)
                {
                    MemberType = typeof(string)
                };

                compositeFilterDescriptor.FilterDescriptors.Add(filter);
            }
        }

        modelDataSourceRequest.Filters.Add(compositeFilterDescriptor);
    }

    /// <summary>
    /// Resets each item's dirty flag before turning tracking on, so the loaded values start clean;
    /// items are then initialized and validated one after another.
    /// </summary>
    protected virtual async Task InitializeItemsAsync(IEnumerable<TListModel> items)
    {
        foreach (var item in items)
        {
            item.SetIsDirty(false);
            item.SetIsDirtyActive(true);
            await item.InitializeAsync();
            await item.ValidateAsync();
        }    

        await Task.CompletedTask;
    }

    protected virtual async Task OnModelFilter(List<TListModel> items)
    {
        // Applies a clone of the model request, then uses the filtered rows both for
        // initialization and for a new Records collection; because Records is replaced rather than
        // changed, OnReadData raises PropertyChanged for it.
        var modelDataSourceResponse = items.ToDataSourceResult(modelDataSourceRequest.Clone());
        var filtered = modelDataSourceResponse.Data.Cast<TListModel>();

        await InitializeItemsAsync(filtered);

        Records = new ObservableCollection<TListModel>(filtered.ToList());
        await Task.CompletedTask;
    }

    /// <summary>
    /// Method to read the services data.
    /// </summary>
    protected ReadDataDelegate<DataSourceRequest> ReadDataMethod { get; set; }

    /// <summary>
    /// Filters are cleared here because OnReadData only adds to them; both requests are then
    /// rebuilt from the current FilterText.
    /// </summary>
    public override async Task RefreshAsync()
    {
        entityDataSourceRequest.Filters.Clear();
        modelDataSourceRequest.Filters.Clear();

        await base.RefreshAsync();
    }

    /// <summary>
    /// Fetch data from services. 
    /// </summary>
    public override async Task OnReadData()
    {
        // Reads are ignored until InitializeAsync has set IsInitialized.
        if (!IsInitialized) return;

        // Waits until any earlier load has cleared IsLoading before starting this one.
        await WaitLoading();

        IsLoading = true;

        try
        {
            // The service filter needs more than 2 characters of text and at least one field.
            if (FilterText.Length > 2 && EntityQuickFilterFields.Count is not 0)
            {
                BuildEntityQuickFilter();
            }

            await OnEntityFilter();

            // A null ReadDataMethod or a null result ends in the catch below, which raises
            // ReadDataFailed.
            var result = await ReadDataMethod(entityDataSourceRequest.Clone());

            if (result is null)
            {
                throw new InvalidOperationException("The list data reader returned no result. Check the preceding service response for the original error.");
            }

            var filtered = result.Data.Cast<TListModel>().ToList();

            if (FilterText.Length > 2 && ModelQuickFilterFields.Count is not 0)
            {
                BuildModelQuickFilter();
            }

            await OnModelFilter(filtered);

            OnPropertyChanged(nameof(Records));
            IsLoading = false;

            await OnReadDataCompleted();
        }
        catch (Exception ex)
        {
            // Records is announced and IsLoading reset on failure too, so the grid and busy state
            // don't stay stale.
            OnPropertyChanged(nameof(Records));
            IsLoading = false;
            OnReadDataFailed(ex);
        }

        await Task.CompletedTask;
    }

    public delegate Task<DataSourceResult> ReadDataDelegate<in T>(T obj);

    public override void Dispose()
    {
        base.Dispose();
    }
}
