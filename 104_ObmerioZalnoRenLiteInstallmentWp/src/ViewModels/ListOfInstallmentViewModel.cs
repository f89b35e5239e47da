/*
 * Backs a filterable list of installments and the commands that act on the selected row or on the
 * current customer. The customer, plan, status and due-date values are turned into data-source
 * filters in OnEntityFilter each time the list is queried. LoadInstallmentPlansAsync fills the
 * plan picker, either for one customer or for all plans. The commands open other views through
 * AppCommands, and some of them reload the plan picker and the list when done. In Add mode,
 * OnSetModelParameters pre-fills the new record with the current customer and plan.
 */
using DevExpress.Mvvm;
using Obmerio.Core.Common;
using Obmerio.Core.Dtos;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Common;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.InstallmentPlans;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Installments;
using Obmerio.Wpf.Helpers;
using Obmerio.Wpf.ViewModels;
using System.Dynamic;
using System.Windows.Controls;
using Obmerio.Core.Data;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Installment.Wpf.ViewModels
{
    public class ListOfInstallmentViewModel : ListOfViewModel<Guid, CreateInstallmentInput, UpdateInstallmentInput, InstallmentDto, IInstallmentAppService>
    {
        /// <summary>
        /// Its Refresh event is wired in the constructor to reload the list, so a changed date
        /// range triggers a new query.
        /// </summary>
        public DateRangeFilterViewModel DateRangeFilter { get; set; }

        private Guid? customerId;
        /// <summary>
        /// A null value lists plans for all customers and adds no customer filter. A non-empty
        /// value enables CreateInstallmentPlanCommand.
        /// </summary>
        public Guid? CustomerId { get => customerId; set => customerId = value; }

        private Guid? installmentPlanId;
        /// <summary>
        /// Only this class sets it. LoadInstallmentPlansAsync clears it when the selected plan is
        /// no longer among the loaded choices.
        /// </summary>
        public Guid? InstallmentPlanId
        {
            get => installmentPlanId;
            private set => installmentPlanId = value;
        }

        private string? installmentStatus;
        /// <summary>
        /// The value "Pending_" is treated as a prefix in OnEntityFilter rather than as an exact
        /// status.
        /// </summary>
        public string? InstallmentStatus { get => installmentStatus; set => installmentStatus = value; }

        private IReadOnlyList<CodeDisplayName<Guid?>>? installmentPlans;
        /// <summary>
        /// These are the plan choices. The first entry always has a null Code and means no plan
        /// filter.
        /// </summary>
        public IReadOnlyList<CodeDisplayName<Guid?>>? InstallmentPlans
        {
            get => installmentPlans;
            private set
            {
                SetProperty(ref installmentPlans, value);
                OnPropertyChanged(nameof(InstallmentPlans));
            }
        }

        /// <summary>
        /// The service is resolved from HostManager each time this property is read. It is not
        /// cached.
        /// </summary>
        private IInstallmentPlanAppService EfInstallmentPlanRepository => HostManager.GetRequiredService<IInstallmentPlanAppService>();

        /// <summary>
        /// The base model is built first. TryAdd leaves any key the base already set, so the base
        /// values win. A null or Guid.Empty customer or plan is not added.
        /// </summary>
        public override async Task<ExpandoObject> OnSetModelParameters(ExpandoObject model, CrudViewMode viewMode)
        {
            var m = await base.OnSetModelParameters(model, viewMode);
            if (viewMode is CrudViewMode.Add)
            {
                var customerId = CustomerId;
                if (customerId is not null && customerId != Guid.Empty)
                {
                    m.TryAdd("CustomerId", customerId.Value);
                }
            }
            if (viewMode is CrudViewMode.Add)
            {
                var installmentPlanId = InstallmentPlanId;
                if (installmentPlanId is not null && installmentPlanId != Guid.Empty)
                {
                    m.TryAdd("InstallmentPlanId", installmentPlanId.Value);
                }
            }
            return m;
        }
        public AsyncCommand RecordPaymentCommand { get; }
        public AsyncCommand CreateCaseCollectionCommand { get; }
        public AsyncCommand CreateInstallmentPlanCommand { get; }
        public AsyncCommand EditInstallmentPlanCommand { get; }
        public AsyncCommand EditCustomerCommand { get; }

        /// <summary>
        /// All commands get a Can predicate that reads SelectedRecord or CustomerId. The quick
        /// filter searches document number, customer name and description.
        /// </summary>
        public ListOfInstallmentViewModel(IInstallmentAppService dataService) : base(dataService)
        {
            RecordPaymentCommand = new AsyncCommand(OnRecordPaymentAsync, CanRecordPayment);
            CreateCaseCollectionCommand = new AsyncCommand(OnCreateCaseCollectionAsync, CanCreateCaseCollection);
            CreateInstallmentPlanCommand = new AsyncCommand(OnCreateInstallmentPlanCommand, CanCreateInstallmentPlan);
            EditInstallmentPlanCommand = new AsyncCommand(OnEditInstallmentPlanCommand, CanEditInstallmentPlan);
            EditCustomerCommand = new AsyncCommand(OnEditCustomerCommand, CanEditCustomer);
            ListTitleResourceKey = "Installment_ListTitle";
            AddViewName = "AddInstallment";
            EditViewName = "EditInstallment";
            DuplicateViewName = "AddInstallment";
            ListDialogOptions = new DialogOptions { Size = DialogSize.XLarge, Height = 560, Width = 1000 };
            EntityQuickFilterFields = [nameof(InstallmentDto.DocumentNumber), nameof(InstallmentDto.CustomerName), nameof(InstallmentDto.Description)];
            DateRangeFilter = new DateRangeFilterViewModel(nameof(InstallmentDto.DueDate), false);
            DateRangeFilter.Refresh += async (s, e) => await RefreshAsync();
        }

        /// <summary>
        /// This relies on CanEditCustomer having enabled the command. SelectedRecord is
        /// dereferenced without a check.
        /// </summary>
        private Task OnEditCustomerCommand() => AppCommands.ShowEditView("EditCustomer", SelectedRecord!.CustomerId, RefreshAsync);

        private bool CanEditInstallmentPlan()
        {
            // The command is enabled only when the selected row has a plan id that is neither null
            // nor Guid.Empty.
            return SelectedRecord?.InstallmentPlanId is { } installmentPlanId && installmentPlanId != Guid.Empty;
        }

        private bool CanEditCustomer()
        {
            return SelectedRecord is { } selectedRecord && selectedRecord.CustomerId != Guid.Empty;
        }

        /// <summary>
        /// The guard is repeated here so the null-forgiving accesses below never run on a record
        /// without a plan.
        /// </summary>
        private Task OnEditInstallmentPlanCommand()
        {
            if (!CanEditInstallmentPlan())
            {
                return Task.CompletedTask;
            }

            return AppCommands.ShowEditView(
                "AddOrEditInstallmentPlan",
                SelectedRecord!.InstallmentPlanId!.Value,
                refresh: async () =>
                {
                    await LoadInstallmentPlansAsync();
                    await RefreshAsync();
                });
        }

        private bool CanCreateInstallmentPlan()
        {
            // A new plan needs an owner, so the command stays disabled until a non-empty customer
            // is set.
            return CustomerId is { } customerId && customerId != Guid.Empty;
        }

        private Task OnCreateInstallmentPlanCommand()
        {
            return AppCommands.ShowCreateView(
                "AddOrEditInstallmentPlan",
                refresh: async () =>
                {
                    await LoadInstallmentPlansAsync();
                    await RefreshAsync();
                },
                onSetModelParameters: (model, mode) =>
                {
                    var result = new ExpandoObject();
                    result.TryAdd("CustomerId", CustomerId);
                    return Task.FromResult(result);
                });
        }

        public override async Task InitializeAsync()
        {
            // The plan picker is loaded only after the base initialization has finished.
            await base.InitializeAsync();
            await LoadInstallmentPlansAsync();
        }

        /// <summary>
        /// There are two branches. With no customer, every plan is listed with its customer name
        /// appended. With a customer, only that customer's plans are listed and no name is added.
        /// Both sort by Id descending after the leading "All" entry.
        /// </summary>
        private async Task LoadInstallmentPlansAsync()
        {
            var customerId = CustomerId;
            var statusManager = HostManager.GetRequiredService<InstallmentPlanStatusManager>();

            if (customerId is null || customerId == Guid.Empty)
            {
                var result = new List<CodeDisplayName<Guid?>>();
                result.Add(new CodeDisplayName<Guid?>(null, L["All"]));

                var response = await EfInstallmentPlanRepository.GetDetailListAsync();
                // If the call yields no data, the picker still gets the lone "All" entry.
                if (response.TryGetData(out var all) && all != null)
                {
                    result.AddRange(all.OrderByDescending(x => x.Id)
                        .Select(x => CreateInstallmentPlanItem(
                            x.Id,
                            x.DocumentNumber,
                            x.InstallmentPlanStatus,
                            x.SourceType,
                            x.SourceId,
                            statusManager,
                            x.CustomerName)));
                }

                InstallmentPlans = result;

                // A stale selection is dropped so it cannot keep filtering by a plan that is no
                // longer offered.
                if (InstallmentPlanId is not null && result.All(x => x.Code != InstallmentPlanId))
                {
                    InstallmentPlanId = null;
                }

                return;
            }

            var serviceResponse = await EfInstallmentPlanRepository.GetByCustomerIdAsync(customerId.Value);
            // On failure, the selection is cleared unconditionally, leaving only the "All" entry.
            if (!serviceResponse.TryGetData(out var items) || items == null)
            {
                InstallmentPlans = new[] { new CodeDisplayName<Guid?>(null, L["All"]) };
                InstallmentPlanId = null;
                return;
            }

            // The capacity is set to the item count plus one for the "All" entry.
            var list = new List<CodeDisplayName<Guid?>>(items.Count + 1);
            list.Add(new CodeDisplayName<Guid?>(null, L["All"]));
            list.AddRange(
                items.OrderByDescending(x => x.Id)
                    .Select(x => CreateInstallmentPlanItem(
                        x.Id,
                        x.DocumentNumber,
                        x.InstallmentPlanStatus,
                        x.SourceType,
                        x.SourceId,
                        statusManager)));

            InstallmentPlans = list;

            if (InstallmentPlanId is not null && list.All(x => x.Code != InstallmentPlanId))
            {
                InstallmentPlanId = null;
            }
        }

        /// <summary>
        /// The label is built from the document number and the status display name. When a source
        /// id is set, the source type and id are added. A customer name is appended when one is
        /// given. For example, "P1" with status display "Open" and no source gives "P1 (Open)".
        /// With customer "X" it gives "P1 (Open) - X".
        /// </summary>
        private CodeDisplayName<Guid?> CreateInstallmentPlanItem(
            Guid id,
            string documentNumber,
            string installmentPlanStatus,
            string sourceType,
            Guid? sourceId,
            InstallmentPlanStatusManager statusManager,
            string? customerName = null)
        {
            var statusDisplayName = statusManager.GetDisplayName(installmentPlanStatus);

            var baseLabel = sourceId is null || sourceId == Guid.Empty
                ? $"{documentNumber} ({statusDisplayName})"
                : $"{documentNumber}-{sourceType}-{sourceId} ({statusDisplayName})";

            var label = string.IsNullOrWhiteSpace(customerName)
                ? baseLabel
                : $"{baseLabel} - {customerName}";

            return new CodeDisplayName<Guid?>(id, label);
        }


        /// <summary>
        /// Each active criterion is added to entityDataSourceRequest.Filters as its own one-item
        /// composite. Criteria that are empty, null or blank are skipped.
        /// </summary>
        protected override Task OnEntityFilter()
        {
            var dateRangeFilters = DateRangeFilter.Filters;
            // The date range is added only when it actually holds descriptors.
            if (dateRangeFilters is not null && dateRangeFilters.FilterDescriptors.Count > 0)
            {
                entityDataSourceRequest.Filters.Add(dateRangeFilters);
            }

            // Unlike the plan check below, Guid.Empty is not excluded here, so an empty customer
            // id still adds a filter.
            if (CustomerId is not null)
            {
                var filter = new CompositeFilterDescriptor
                {
                    LogicalOperator = FilterCompositionLogicalOperator.And,
                    FilterDescriptors = new FilterDescriptorCollection()
                };
                var filterDescriptor = new FilterDescriptor("CustomerId", FilterOperator.IsEqualTo, CustomerId);
                // MemberType is set so the value is compared as a Guid.
                filterDescriptor.MemberType = typeof(Guid);
                filter.FilterDescriptors.Add(filterDescriptor);
                entityDataSourceRequest.Filters.Add(filter);
            }

            if (InstallmentPlanId != null && InstallmentPlanId != Guid.Empty)
            {
                var filter = new CompositeFilterDescriptor
                {
                    LogicalOperator = FilterCompositionLogicalOperator.And,
                    FilterDescriptors = new FilterDescriptorCollection()
                };

                var filterDescriptor = new FilterDescriptor("InstallmentPlanId", FilterOperator.IsEqualTo, InstallmentPlanId);
                filterDescriptor.MemberType = typeof(Guid);
                filter.FilterDescriptors.Add(filterDescriptor);
                entityDataSourceRequest.Filters.Add(filter);
            }

            if (!string.IsNullOrWhiteSpace(InstallmentStatus))
            {
                var filter = new CompositeFilterDescriptor
                {
                    LogicalOperator = FilterCompositionLogicalOperator.And,
                    FilterDescriptors = new FilterDescriptorCollection()
                };
                var filterDescriptor = new FilterDescriptor("InstallmentStatus", FilterOperator.IsEqualTo, InstallmentStatus);
                // For the "Pending_" value, the equality filter is replaced by StartsWith, so
                // every status beginning with that text matches.
                if (InstallmentStatus == "Pending_")
                {
                    filterDescriptor = new FilterDescriptor("InstallmentStatus", FilterOperator.StartsWith, "Pending_");
                }

                filterDescriptor.MemberType = typeof(String);
                filter.FilterDescriptors.Add(filterDescriptor);
                entityDataSourceRequest.Filters.Add(filter);
            }

            return Task.CompletedTask;
        }

        private bool CanRecordPayment()
        {

            // A payment is allowed only when the row is neither Paid nor Canceled and still has a
            // positive remaining amount. For example, a remaining amount of 0 disables the command
            // whatever the status is.
            return SelectedRecord is not null
                   && SelectedRecord.InstallmentStatus != "Paid"
                   && SelectedRecord.InstallmentStatus != "Canceled"
                   && SelectedRecord.RemainingAmount > 0;
        }

        private bool CanCreateCaseCollection()
        {
            // A collection case needs a customer, so rows with Guid.Empty as the customer are
            // excluded.
            return SelectedRecord is not null && SelectedRecord.CustomerId != Guid.Empty;
        }

        private async Task OnRecordPaymentAsync()
        {
            // The refresh callback passed here is empty, so this call does not reload the list.
            // The new payment is seeded only with the selected installment's id.
            await AppCommands.ShowCreateView(
                "AddInstallmentPayment",
                async () =>
                {

                },
                null,
                null,
                mode =>
                {
                    var dataModel = new ExpandoObject();
                    dataModel.TryAdd("InstallmentId", SelectedRecord!.Id);
                    return Task.FromResult(dataModel);
                });
        }

        private async Task OnCreateCaseCollectionAsync()
        {
            // The new transaction is pre-filled with the selected row's customer and the type
            // "Collection". Its refresh callback is empty as well.
            await AppCommands.ShowCreateView(
                "AddCaseTransaction",
                async () =>
                {

                },
                onSetModelParameters: (model, mode) =>
                {
                    var dataModel = new ExpandoObject();
                    dataModel.TryAdd("CustomerId", SelectedRecord!.CustomerId);
                    dataModel.TryAdd("TransactionType", "Collection");
                    return Task.FromResult(dataModel);
                });
        }
    }
}
