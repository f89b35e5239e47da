/*
 * Sets up the generic list view for e-invoice document number definitions. The ListOfViewModel
 * base does the loading and editing through the given app service. The constructor only sets the
 * title, view names, dialog size, quick-filter fields, default sorting and button visibility.
 */
using Obmerio.Wpf.ViewModels;
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.EInvoice.Application.Contracts.DocumentNumberDefinitions;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.EInvoice.Wpf.ViewModels;

/// <summary>
/// Represents the e-invoice document number definition list view model.
/// </summary>
public class ListOfEInvoiceDocumentNumberDefinitionViewModel
    : ListOfViewModel<Guid,
        CreateEInvoiceDocumentNumberDefinitionInput,
        UpdateEInvoiceDocumentNumberDefinitionInput,
        EInvoiceDocumentNumberDefinitionDto,
        IEInvoiceDocumentNumberDefinitionAppService>
{
    /// <summary>
    /// Initializes a new instance of the <see cref="ListOfEInvoiceDocumentNumberDefinitionViewModel"/> class.
    /// </summary>
    /// <param name="dataService">The data service.</param>
    public ListOfEInvoiceDocumentNumberDefinitionViewModel(IEInvoiceDocumentNumberDefinitionAppService dataService)
        : base(dataService)
    {
        this.ListTitleResourceKey = "EInvoiceDocumentNumberDefinition_ListTitle";
        this.AddViewName = "AddEInvoiceDocumentNumberDefinition";
        this.EditViewName = "EditEInvoiceDocumentNumberDefinition";
        // The duplicate action would reuse the add view, but the duplicate button is hidden below.
        this.DuplicateViewName = "AddEInvoiceDocumentNumberDefinition";
        this.ListDialogOptions = new DialogOptions
        {
            Size = DialogSize.MediumLarge,
            Height = 520,
            Width = 760,
        };
        // The quick filter searches these four fields, and the list is sorted by document type
        // ascending by default.
        this.EntityQuickFilterFields = ["DocumentType", "Prefix", "Counter", "Year"];
        this.EntityDefaultSorting = [new SortDescriptor("DocumentType", ListSortDirection.Ascending)];
        this.ShowCreateButton = true;
        this.ShowEditButton = true;
        this.ShowDeleteButton = true;
        this.ShowDuplicateButton = false;
    }
}
