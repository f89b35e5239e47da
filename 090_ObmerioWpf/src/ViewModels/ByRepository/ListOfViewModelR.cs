/*
 * Loads a list of records for a WPF view model in two filtering stages. A request built over
 * entities is handed to a derived-class read method, and the returned entities are mapped to
 * models and filtered and sorted again in memory with a second request. Typing into FilterText
 * triggers a debounced refresh, RefreshAsync wipes the filters of both requests, and OnReadData
 * rebuilds the quick filters from the text before each stage. Mapped items are reset, initialized
 * and validated before they replace Records.
 */
using System.Collections.ObjectModel;
using Obmerio.Core;
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.Core.Extensions;

using Obmerio.Wpf.Helpers;
using Obmerio.Wpf.ViewModels;
using Telerik.DataSource;

using Telerik.DataSource.Extensions;

namespace Obmerio.Wpf.ViewModels.ByRepository
    {
    /// <summary>
    /// TListEntity is what ReadDataMethod returns; TListModel is what Records holds, one created
    /// from each entity with EntityToModel.
    /// </summary>
    public abstract class ListOfViewModelR<TKey, TListEntity, TListModel, TService> : ListOfViewModelBase where TListEntity : Entity<TKey>, new()
        where TListModel : ValidatableDto<TKey>, new() where TService : IBaseRepository
        {
        protected TService dataService;

        /// <summary>
        /// Built once, on the first FilterText assignment, and reused by every later assignment, so
        /// all keystrokes go through the same debounced refresh.
        /// </summary>
        private Action? refreshDebounced;
        public TListModel? SelectedRecord { get; set; }
      
        public ObservableCollection<TListModel> Records { get; set; }
        private string filterText = string.Empty;
        public string FilterText
            {
            get => filterText;
            set
                {
                // A null assignment is stored as an empty string, so FilterText.Length is safe
                // everywhere else.
                filterText = value ?? "";
                refreshDebounced ??= new System.Action(() => RefreshAsync()).Debounce(500);
                // A refresh is requested only when the text is cleared or is longer than three
                // characters: "" and "abcd" refresh, "abc" does not.
                if (!string.IsNullOrEmpty(filterText))
                    {
                    if (filterText.Length > 3)
                        {
                        refreshDebounced.Invoke();
                        }
                    }
                else
                    {
                    refreshDebounced.Invoke();
                    }
                }
            }
        /// <summary>
        /// Entity-stage request, sent to ReadDataMethod; it starts on page 1 with page size 0 and
        /// empty sort and filter lists.
        /// </summary>
        protected DataSourceRequest entityDataSourceRequest = new DataSourceRequest
            {
            Page = 1,
            PageSize = 0,
            Sorts = [],
            Filters = []
            };
        private List<SortDescriptor> entityDefaultSorting = new();

        public List<string> EntityQuickFilterFields { get; set; } = [];
        public List<SortDescriptor> EntityDefaultSorting
            {
            get => entityDefaultSorting;
            set
                {
                entityDefaultSorting = value;
                // Appends rather than replaces, so assigning twice keeps both sets of sorts;
                // RefreshAsync clears only Filters, so sorts persist across refreshes.
                entityDataSourceRequest.Sorts.AddRange(entityDefaultSorting);
                }
            }
        protected void BuildEntityQuickFilter()
            {
            var filter = new CompositeFilterDescriptor
                {
                LogicalOperator = FilterCompositionLogicalOperator.Or,
                FilterDescriptors = new FilterDescriptorCollection()
                };

            foreach (var fieldName in EntityQuickFilterFields)
                {
                // The whole FilterText, including any '%', is matched against each field; the Or
                // composite makes a record match if any field contains it.
                filter.FilterDescriptors.Add(new FilterDescriptor(fieldName, FilterOperator.Contains, FilterText)
                    {
                    MemberType = typeof(string)
                    });
                }
            entityDataSourceRequest.Filters.Add(filter);
            }

        protected DataSourceRequest modelDataSourceRequest = new DataSourceRequest
            {
            Page = 1,
            PageSize = 0,
            Sorts = [],
            Filters = []
            };

        public List<string> ModelQuickFilterFields { get; set; } = [];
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
            var filter = new CompositeFilterDescriptor
                {
                LogicalOperator = FilterCompositionLogicalOperator.Or,
                FilterDescriptors = new FilterDescriptorCollection()
                };
            // The text is split on '%' into trimmed, non-empty terms, each tried on every field:
            // "ab % cd" with fields Name and Code gives four Or'd Contains conditions. Text of
            // only '%' and spaces adds an empty composite.
            var values = FilterText.Split('%', StringSplitOptions.TrimEntries | StringSplitOptions.RemoveEmptyEntries
               );
            foreach (var item in values)
            {
            foreach (var fieldName in ModelQuickFilterFields)
                {
                filter.FilterDescriptors.Add(new FilterDescriptor(fieldName, FilterOperator.Contains, item)
                    {
                    MemberType = typeof(string)
                    });
                }
            }
            modelDataSourceRequest.Filters.Add(filter);
            }

        public ListOfViewModelR(TService dataService)
            {
            this.dataService = dataService;
            }
        public override async Task RefreshAsync()
            {
            // Both Build methods add a new composite on every read, so the lists are emptied here;
            // otherwise filters from earlier texts would pile up.
            entityDataSourceRequest.Filters.Clear ();
            modelDataSourceRequest.Filters.Clear ();
            await base.RefreshAsync();
            }
        public delegate Task<DataSourceResult> ReadDataDelegate<in T>(T obj);
        /// <summary>
        /// Must be assigned by a derived class; it is called through a null-forgiving operator, so
        /// an unset delegate throws and ends in OnReadDataFailed.
        /// </summary>
        protected ReadDataDelegate<DataSourceRequest>? ReadDataMethod { get; set; }
        public override async Task OnReadData()
            {
            if (!IsInitialized) return;
            await WaitLoading();
            IsLoading = true;
            try
                {
                // Quick filters need at least three characters and at least one configured field.
                if (FilterText.Length > 2 && EntityQuickFilterFields.Count != 0)
                    {
                    BuildEntityQuickFilter();
                    }
                await OnEntityFilter();

                DataSourceResult result = await ReadDataMethod!.Invoke(entityDataSourceRequest.Clone());
                // Cast throws if any returned item is not a TListEntity; the catch below handles
                // it.
                List<TListEntity> filtered = [.. result.Data.Cast<TListEntity>()];
                List<TListModel> items = [.. filtered.Select(x => x.EntityToModel<TListModel, TListEntity>(new()))];
                if (FilterText.Length > 2 && ModelQuickFilterFields.Count != 0)
                    {
                    BuildModelQuickFilter();
                    }
                await OnModelFilter(items);
                // Records has a plain auto-property setter, so change notification is raised here
                // and again in the catch so the view rebinds.
                OnPropertyChanged(nameof(Records));
                IsLoading = false;
                await base.OnReadData();
                }
            catch (Exception ex)
                {
                OnPropertyChanged(nameof(Records));
                IsLoading = false;
                OnReadDataFailed(ex);
                }
            await Task.CompletedTask;

            }
        protected virtual Task OnEntityFilter()
            {
            return Task.CompletedTask;
            }
        protected virtual async Task OnModelFilter(List<TListModel> items)
            {
            // The model stage runs on the mapped list in memory, applying the model request's
            // filters and sorts through ToDataSourceResult on a clone.
            DataSourceResult modelDataSourceResponse = items.ToDataSourceResult(modelDataSourceRequest.Clone());
            IEnumerable<TListModel> filtered = [.. modelDataSourceResponse.Data.Cast<TListModel>()];
            // Items are initialized before Records is replaced, so the new collection only holds
            // items already set up.
            await InitializeItemsAsync(filtered);
            Records = new(filtered.ToList());
            await Task.CompletedTask;
            }
        /// <summary>
        /// Each item has its dirty flag cleared and then dirty tracking switched on before
        /// InitializeAsync and ValidateAsync; items are processed one at a time in sequence.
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
        public override void Dispose()
            {
            base.Dispose();
           }
    }

    /// <summary>
    /// Passes TCrudEntity in two type-argument positions of the six-parameter ListOfViewModelR and
    /// requires the service to be an IRepository over TCrudEntity and TKey.
    /// </summary>
    public abstract class ListOfViewModelR<TKey, TCrudEntity, TCrudModel, TListModel, TService> : ListOfViewModelR<TKey, TCrudEntity, TCrudModel, TCrudEntity, TListModel, TService> where TCrudEntity : Entity<TKey>, new()
    where TCrudModel : ValidatableDto<TKey>, new() where TListModel : ValidatableDto<TKey>, new() where  TService : IRepository<TCrudEntity, TKey>
        {
        public ListOfViewModelR(TService dataService) : base(dataService)
            {
            }
        }
    }
