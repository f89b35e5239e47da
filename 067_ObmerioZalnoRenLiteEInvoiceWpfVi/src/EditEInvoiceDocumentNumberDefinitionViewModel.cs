/*
 * Sets up the edit dialog for an e-invoice document number definition. The constructor passes the
 * app service to EditViewModel and sets the same title resource keys and the same small 420 by 260
 * dialog sizes as the add view model. Loading, saving and validation all come from the base class.
 */
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.EInvoice.Application.Contracts.DocumentNumberDefinitions;
using Obmerio.Wpf.ViewModels;

namespace Obmerio.ZalnoRen.Lite.EInvoice.Wpf.ViewModels;

/// <summary>
/// Edit dialog of an e-invoice document number definition (document type, prefix, counter, year).
/// </summary>
public class EditEInvoiceDocumentNumberDefinitionViewModel
    : EditViewModel<Guid, CreateEInvoiceDocumentNumberDefinitionInput, UpdateEInvoiceDocumentNumberDefinitionInput,
        EInvoiceDocumentNumberDefinitionDto, IEInvoiceDocumentNumberDefinitionAppService>
{
    public EditEInvoiceDocumentNumberDefinitionViewModel(IEInvoiceDocumentNumberDefinitionAppService appService) : base(appService)
    {
        AddNewTitleResourceKey = "EInvoiceDocumentNumberDefinition_AddNewTitle";
        EditTitleResourceKey = "EInvoiceDocumentNumberDefinition_EditTitle";
        DuplicateTitleResourceKey = "EInvoiceDocumentNumberDefinition_DuplicateTitle";
        EditDialogOptions = new DialogOptions { Size = DialogSize.Small, Height = 260, Width = 420 };
        CreateDialogOptions = new DialogOptions { Size = DialogSize.Small, Height = 260, Width = 420 };
    }
}
