/*
 * Backs a list screen of customer activity records, built on the generic list base with an
 * activity app service. The constructor sets the title and view names and wires a date-range
 * filter whose Refresh event reloads the list. Loaded items have their dirty flag cleared before
 * dirty tracking is switched on. Before the base filtering step runs, OnEntityFilter adds
 * descriptors to the shared entityDataSourceRequest for the date range and for each customer, type
 * or status value that is set.
 */
using Obmerio.Core.Data;
using Obmerio.Core.ViewModels;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.CustomerActivities;
using Obmerio.Wpf.ViewModels;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Customer.Wpf.ViewModels;

public class ListOfCustomerActivityViewModel : ListOfViewModel<Guid, CreateCustomerActivityInput, UpdateCustomerActivityInput, CustomerActivityDto, ICustomerActivityAppService>
{
    private Guid? customerId;
    private string? activityType;
    private string? activityStatus;

    public DateRangeFilterViewModel DateRangeFilter { get; set; } = null!;

    public ListOfCustomerActivityViewModel(ICustomerActivityAppService dataService) : base(dataService)
    {
        ListTitleResourceKey = "CustomerActivity_ListTitle";
        AddViewName = "AddCustomerActivity";
        EditViewName = "EditCustomerActivity";
        // Duplicating an activity opens the same view as adding one.
        DuplicateViewName = "AddCustomerActivity";
        // The date filter is tied to ActivityDate through nameof, so renaming that DTO property
        // keeps the filter in step.
        DateRangeFilter = new DateRangeFilterViewModel(nameof(CustomerActivityDto.ActivityDate), true);
        // Each Refresh from the date filter reloads the whole list, and the event does not wait
        // for the async handler to finish.
        DateRangeFilter.Refresh += async (s, e) => await RefreshAsync();
    }

    public Guid? CustomerId { get => customerId; set => customerId = value; }
    public string? ActivityType => activityType;
    public string? ActivityStatus => activityStatus;

    protected override async Task InitializeItemsAsync(IEnumerable<CustomerActivityDto> items)
    {
        foreach (var item in items)
        {
            // Each item is viewed as BindableBase to reach its dirty-tracking methods. The flag is
            // cleared before tracking is turned on, so every loaded row starts out clean.
            BindableBase viewModel = item;
            viewModel.SetIsDirty(false);
            viewModel.SetIsDirtyActive(true);
        }

        // Fills the async signature, since the loop does no awaited work.
        await Task.CompletedTask;
    }

    protected async override Task OnEntityFilter()
    {
        // Tarih aralıkları filtrelemesi
        if (DateRangeFilter.Filters is not null)
        {
            // Added only when the date range has produced descriptors.
            entityDataSourceRequest.Filters.Add(DateRangeFilter.Filters);
        }

        // CustomerId için ek filtre
        if (CustomerId is not null)
        {
            // Each value that is set gets its own And composite holding one equality descriptor.
            // For example, with CustomerId set and ActivityType empty, only this composite is
            // added and the type filter is skipped.
            CompositeFilterDescriptor compositeFilterDescriptor = new CompositeFilterDescriptor();
            compositeFilterDescriptor.LogicalOperator = FilterCompositionLogicalOperator.And;
            compositeFilterDescriptor.FilterDescriptors = new FilterDescriptorCollection();
            FilterDescriptor filterDescriptor = new FilterDescriptor(nameof(CustomerActivityDto.CustomerId), FilterOperator.IsEqualTo, CustomerId);
            // MemberType is set to Guid? so the descriptor's member type matches the nullable
            // property.
            filterDescriptor.MemberType = typeof(Guid?);
            compositeFilterDescriptor.FilterDescriptors.Add(filterDescriptor);
            entityDataSourceRequest.Filters.Add(compositeFilterDescriptor);
        }

        // ActivityType filtresi
        if (!string.IsNullOrEmpty(ActivityType))
        {
            CompositeFilterDescriptor compositeFilterDescriptor = new CompositeFilterDescriptor();
            compositeFilterDescriptor.LogicalOperator = FilterCompositionLogicalOperator.And;
            compositeFilterDescriptor.FilterDescriptors = new FilterDescriptorCollection();
            FilterDescriptor filterDescriptor = new FilterDescriptor(nameof(CustomerActivityDto.ActivityType), FilterOperator.IsEqualTo, ActivityType);
            filterDescriptor.MemberType = typeof(string);
            compositeFilterDescriptor.FilterDescriptors.Add(filterDescriptor);
            entityDataSourceRequest.Filters.Add(compositeFilterDescriptor);
        }

        // ActivityStatus filtresi
        if (!string.IsNullOrEmpty(ActivityStatus))
        {
            CompositeFilterDescriptor compositeFilterDescriptor = new CompositeFilterDescriptor();
            compositeFilterDescriptor.LogicalOperator = FilterCompositionLogicalOperator.And;
            compositeFilterDescriptor.FilterDescriptors = new FilterDescriptorCollection();
            FilterDescriptor filterDescriptor = new FilterDescriptor(nameof(CustomerActivityDto.ActivityStatus), FilterOperator.IsEqualTo, ActivityStatus);
            filterDescriptor.MemberType = typeof(string);
            compositeFilterDescriptor.FilterDescriptors.Add(filterDescriptor);
            entityDataSourceRequest.Filters.Add(compositeFilterDescriptor);
        }

        // The base step runs only after all the descriptors above are added to
        // entityDataSourceRequest.
        await base.OnEntityFilter();
    }
}
