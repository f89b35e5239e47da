/*
 * Backs a list screen of e-invoice records on top of the generic list view model and its record
 * app service, with create and duplicate buttons hidden. The constructor fills dropdown lists from
 * managers resolved through HostManager, sets quick-filter fields and default sorting, and creates
 * a transaction-date range filter whose Refresh event reloads the list. Before each load,
 * OnEntityFilter adds the date range and an optional status filter to the shared
 * entityDataSourceRequest and then hands off to the base. The refresh-status command is enabled
 * only while SelectedRecord is set; it asks the e-invoice service for that record's current
 * status, shows the result, and reloads the list.
 */
using System.Collections.Generic;
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using DevExpress.Mvvm;
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.EInvoice.Application.Contracts.Records;
using Obmerio.ZalnoRen.Lite.EInvoice.Application.Contracts.Services;
using Obmerio.ZalnoRen.Lite.EInvoice.Application.Contracts.Common;
using Obmerio.Wpf.ViewModels;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.EInvoice.Wpf.ViewModels
{
	#region ListOfView

	public partial class ListOfEInvoiceRecordViewModel
		: ListOfViewModel<Guid,CreateEInvoiceRecordInput,UpdateEInvoiceRecordInput,EInvoiceRecordDto,IEInvoiceRecordAppService>

	{
		private string status;


		#region commands of Eninvoice
		public IAsyncCommand RefreshEInvoiceStatusCommand { get; }
		#endregion
		#region Properties

		/// <summary>
		/// Returns null when the DataCache entry is missing or is not a List of
		/// CodeDisplayName&lt;int?&gt;, because of the `as` cast.
		/// </summary>
		public List<CodeDisplayName<int?>> CustomerNames { get { return DataCache["CustomerNames"] as List<CodeDisplayName<int?>>; } }

        public List<CodeDisplayName<string>> ReceiptTypes
        {
            get
            {
                // Reads the "StockTypes" cache entry; anything that isn't an enumerable yields an
                // empty list instead of null.
                if (VariablesCache["StockTypes"] is not IEnumerable<object> typesEnumerable)
                    return new List<CodeDisplayName<string>>();

                // Each item is read dynamically, so Code and DisplayName are resolved at runtime;
                // every get builds a new list.
                return typesEnumerable
                    .OfType<object>()
                    .Select((dynamic x) => new CodeDisplayName<string>(
                        (string)x.Code,
                        (string)x.DisplayName,
                        true)).ToList();
            }
        }

        public List<CodeDisplayName<string>> EInvoiceDocumentTypes { get; }
        public List<CodeDisplayName<string>> EInvoiceScenarios { get; }
        public List<CodeDisplayName<string>> EInvoiceProfileIds { get; }
        public List<CodeDisplayName<string>> EInvoiceStatus { get; }
        public List<CodeDisplayName<string>> EInvoiceStatusFilters { get; }

        public DateRangeFilterViewModel DateRangeFilter { get; set; }

        public string Status { get { return status; }}
        #endregion
        #region Constructor
        public ListOfEInvoiceRecordViewModel(IEInvoiceRecordAppService dataService
		) : base(dataService)
		{
			#region buttons settings

			ShowCreateButton = false;
			ShowEditButton = true;
			ShowDeleteButton = true;
			ShowDuplicateButton = false;

			#endregion

			#region Eninvoice Buttons settings
			RefreshEInvoiceStatusCommand = new AsyncCommand(OnRefreshEInvoiceStatusAsync, CanExecuteRefreshStatus);
			#endregion
			#region Dialog properties
            ListTitleResourceKey = "EInvoiceRecord_ListTitle";
            EditViewName = "EditEInvoiceRecord";
			ListDialogOptions = new DialogOptions
			{
				Size = DialogSize.Large,
				Height = 600d,
				Width = 1100
			};

            #endregion

            #region Bind dropdowns to global variables

            // Each manager is looked up by key; the `as` cast with `?.` leaves the list null if
            // the registered service is not the expected manager type.
            EInvoiceDocumentTypes = (HostManager.GetRequiredService<IManagerLoader>("EInvoiceDocumentTypeManager") as EInvoiceDocumentTypeManager)?.DocumentTypes;
            EInvoiceScenarios = (HostManager.GetRequiredService<IManagerLoader>("EInvoiceScenarioManager") as EInvoiceScenarioManager)?.Scenarios;
            EInvoiceProfileIds = (HostManager.GetRequiredService<IManagerLoader>("EInvoiceProfileIdManager") as EInvoiceProfileIdManager)?.ProfileIds;
            EInvoiceStatus = (HostManager.GetRequiredService<IManagerLoader>("EInvoiceStatuManager") as EInvoiceStatuManager)?.Statuses;
            // Resolves the same manager key as the line above, this time to get the filter list
            // instead of the status list.
            EInvoiceStatusFilters = (HostManager.GetRequiredService<IManagerLoader>("EInvoiceStatuManager") as EInvoiceStatuManager)?.StatuFilters;

            #endregion

            #region Default filter and sorting

            // Properties the quick-search box matches against.
            EntityQuickFilterFields =
			[
				nameof(EInvoiceRecordDto.DocumentNumber),
				nameof(EInvoiceRecordDto.InvoiceNumber),
				nameof(EInvoiceRecordDto.CustomerId),
				nameof(EInvoiceRecordDto.Provider),
				nameof(EInvoiceRecordDto.DocumentType),
				nameof(EInvoiceRecordDto.Status),
				nameof(EInvoiceRecordDto.Uuid),
				nameof(EInvoiceRecordDto.ErrorMessage)
            ];

            // Highest Id first unless the user picks another sort.
            EntityDefaultSorting =
			[
				new SortDescriptor(nameof(EInvoiceRecordDto.Id), ListSortDirection.Descending)
			];

            // Any change the range filter reports through Refresh triggers a full reload via
            // DateRangeFilter_Refresh.
            DateRangeFilter = new DateRangeFilterViewModel("TransactionDate", false);
            DateRangeFilter.Refresh += DateRangeFilter_Refresh;


            #endregion

            #region Entity Filter

            // Without this, the refresh-status button would keep its initial disabled state after
            // a row is selected, because CanExecute is only re-read when RaiseCanExecuteChanged
            // fires.
            PropertyChanged += (s, e) =>
            {
                if (e.PropertyName == nameof(SelectedRecord))
                {
                    RefreshEInvoiceStatusCommand.RaiseCanExecuteChanged();
                }
            };

			#endregion

		}

        #endregion

        #region eninvoice methods

        /// <summary>
        /// Guards against a missing selection, because the command can also be invoked directly.
        /// </summary>
        private async Task OnRefreshEInvoiceStatusAsync()
        {
            if (SelectedRecord == null)
            {
                OnNotify(L["SelectRecordForEditMessage"], MessageTypes.Warning);
                return;
            }

            var eInvoiceService = HostManager.GetRequiredService<IEInvoiceService>();

            // Queries by the record's InvoiceId, not by its own Id.
            var record = await eInvoiceService.RefreshStatusAsync(SelectedRecord.InvoiceId);

            // A non-blank error message is shown as a warning; otherwise the status is localized,
            // e.g. Status "X" looks up key "EInvoiceStatu_X", falling back to the unknown-status
            // text when that lookup yields null.
            if (!string.IsNullOrWhiteSpace(record?.ErrorMessage))
            {
                OnNotify(record.ErrorMessage, MessageTypes.Warning);
            }
            else
            {
                OnNotify(L[$"EInvoiceStatu_{record.Status}"] ?? L["EInvoiceStatu_Unknown"], MessageTypes.Success);
            }

            // Reloads the list so the grid shows the status just fetched.
            await RefreshAsync();
        }

        /// <summary>
        /// Filters are appended to the request before calling the base, so they are already in
        /// place when it runs.
        /// </summary>
        protected override async Task OnEntityFilter()
        {
            if (DateRangeFilter.Filters != null)
                entityDataSourceRequest.Filters.Add(DateRangeFilter.Filters);

            if (!string.IsNullOrWhiteSpace(Status))
            {
                // Wraps a single exact-match condition on the Status string in an AND group; it is
                // only added when Status is non-blank.
                var statusDescriptor = new CompositeFilterDescriptor
                {
                    LogicalOperator = FilterCompositionLogicalOperator.And,
                    FilterDescriptors = new FilterDescriptorCollection()
                };

                var descriptor = new FilterDescriptor(
                    nameof(EInvoiceRecordDto.Status),
                    FilterOperator.IsEqualTo,
                    Status
                )
                {
                    MemberType = typeof(string)
                };

                statusDescriptor.FilterDescriptors.Add(descriptor);
                entityDataSourceRequest.Filters.Add(statusDescriptor);
            }

            await base.OnEntityFilter();
        }

        /// <summary>
        /// Mirrors the null guard in OnRefreshEInvoiceStatusAsync so the button state matches what
        /// the handler accepts.
        /// </summary>
        private bool CanExecuteRefreshStatus() => SelectedRecord != null;

        /// <summary>
        /// Adapts the synchronous Refresh event to the async reload.
        /// </summary>
        private async void DateRangeFilter_Refresh(object? sender, EventArgs e) => await RefreshAsync();
        private void DateRangeFilter_PropertyChanged(object? s, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(SelectedRecord))
            {
                RefreshEInvoiceStatusCommand.RaiseCanExecuteChanged();
            }
        }
        #endregion

    }
	#endregion




}
