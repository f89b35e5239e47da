/*
 * Lists stock documents with a quick search over document number, user name and remark. Two
 * optional equality filters cover document type and status. Setting either filter property reloads
 * the list, and OnEntityFilter adds whichever values are set to the request before the base
 * filtering runs. Two commands send the selected document's Id to the app service for approval or
 * cancellation, then notify the user of the outcome.
 */
using DevExpress.Mvvm;
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Warehouse.Application.Contracts.StockDocuments;
using Obmerio.Wpf.ViewModels;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Warehouse.Wpf.ViewModels;

public class ListOfStockDocumentViewModel : ListOfViewModel<Guid, CreateStockDocumentInput, UpdateStockDocumentInput, StockDocumentDto, IStockDocumentAppService>
{
    private string documentType;
    private string documentStatu;
    /// <summary>
    /// Kept as the concrete service type so ApproveAsync and CancelAsync can be called, and it is
    /// the same instance handed to the base.
    /// </summary>
    private readonly IStockDocumentAppService appService;

    public string DocumentType
    {
        get
        {
            return documentType;
        }
        set
        {
            SetProperty(ref documentType, value);
            // Changing the type reloads the list, and OnEntityFilter then picks up the new value.
            RefreshAsync();
        }
    }

    public string DocumentStatu
    {
        get
        {
            return documentStatu;
        }
        set
        {
            SetProperty(ref documentStatu, value);
            // Same as DocumentType: a new status reloads the list with the updated filter.
            RefreshAsync();
        }
    }

    public IAsyncCommand ApproveCommand { get; }

    public IAsyncCommand CancelDocumentCommand { get; }

    public ListOfStockDocumentViewModel(IStockDocumentAppService dataService) : base(dataService)
    {
        appService = dataService;
        ApproveCommand = new AsyncCommand(OnApproveCommand);
        CancelDocumentCommand = new AsyncCommand(OnCancelDocumentCommand);

        ListTitleResourceKey = "StockDocument_ListTitle";
        EditViewName = "EditStockDocument";
        AddViewName = "AddStockDocument";
        DuplicateViewName = "AddStockDocument";

        ListDialogOptions = new DialogOptions
        {
            Size = DialogSize.Medium,
            Height = 560,
            Width = 980
        };

        EntityQuickFilterFields =
        [
            nameof(StockDocumentDto.DocumentNumber),
            nameof(StockDocumentDto.UserName),
            nameof(StockDocumentDto.Remark)
        ];
    }

    /// <summary>
    /// A null, empty or whitespace-only value adds no filter, so that field stays unfiltered. Both
    /// filters, when set, are combined with whatever the base adds afterwards.
    /// </summary>
    protected override async Task OnEntityFilter()
    {
        if (!string.IsNullOrWhiteSpace(DocumentType))
        {
            entityDataSourceRequest.Filters.Add(new FilterDescriptor(nameof(StockDocumentDto.DocumentType), FilterOperator.IsEqualTo, DocumentType));
        }

        if (!string.IsNullOrWhiteSpace(DocumentStatu))
        {
            entityDataSourceRequest.Filters.Add(new FilterDescriptor(nameof(StockDocumentDto.DocumentStatu), FilterOperator.IsEqualTo, DocumentStatu));
        }

        await base.OnEntityFilter();
    }

    private async Task OnApproveCommand()
    {
        // With no selection, nothing is sent to the service and a warning is shown instead.
        if (SelectedRecord == null)
        {
            OnNotify(L["SelectRecordForDetailsMessage"], MessageTypes.Warning);
            return;
        }

        var result = await appService.ApproveAsync(SelectedRecord.Id);

        if (result.IsSuccess)
        {
            OnNotify(L["StockDocument_ApprovedMessage"], MessageTypes.Success);
            // The list reloads only on success, so it reflects the approval.
            await RefreshAsync();
        }
        else
        {
            // A failure shows the localized text when MessageKey is set, and the raw Message
            // otherwise. For example, a blank MessageKey with Message "X" shows "X".
            OnNotify(string.IsNullOrWhiteSpace(result.MessageKey) ? result.Message : L[result.MessageKey], MessageTypes.Warning);
        }
    }

    private async Task OnCancelDocumentCommand()
    {
        if (SelectedRecord == null)
        {
            OnNotify(L["SelectRecordForDetailsMessage"], MessageTypes.Warning);
            return;
        }

        // Same flow as approval, but calling CancelAsync and showing the cancelled message on
        // success.
        var result = await appService.CancelAsync(SelectedRecord.Id);

        if (result.IsSuccess)
        {
            OnNotify(L["StockDocument_CancelledMessage"], MessageTypes.Success);
            await RefreshAsync();
        }
        else
        {
            OnNotify(string.IsNullOrWhiteSpace(result.MessageKey) ? result.Message : L[result.MessageKey], MessageTypes.Warning);
        }
    }
}
