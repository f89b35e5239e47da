/*
 * Drives the dialog for customer transactions. A customer search fills Model.CustomerId, and new
 * records get the current time as their document date. Before saving, the entered Amount is split
 * into Debt and Receivable according to TransactionType. After saving, a related case record is
 * created or updated. If that step returns a different ReceiptId, the transaction is saved a
 * second time to store it.
 */
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.CustomerTransactions;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Customers;
using Obmerio.ZalnoRen.Lite.Customer.Shared.Wpf.ViewModels;
using Obmerio.Wpf.ViewModels;
using Obmerio.Wpf.Common;

namespace Obmerio.ZalnoRen.Lite.Customer.Wpf.ViewModels;

public class AddCustomerTransactionViewModel : AddViewModel<Guid, CreateCustomerTransactionInput, UpdateCustomerTransactionInput, CustomerTransactionDto, ICustomerTransactionAppService>
{
    public CustomerSearchViewModel CustomerSearchViewModel { get; }
    public AddCustomerTransactionViewModel(ICustomerTransactionAppService appService) : base(appService)
    {
        AddNewTitleResourceKey = "CustomerTransaction_AddNewTitle";
        EditTitleResourceKey = "CustomerTransaction_EditTitle";
        DuplicateTitleResourceKey = "CustomerTransaction_DuplicateTitle";
        EditDialogOptions = new DialogOptions { Size = DialogSize.Custom, Height = 340, Width = 360 };
        CreateDialogOptions = new DialogOptions { Size = DialogSize.Custom, Height = 340, Width = 360 };
        CustomerSearchViewModel = new CustomerSearchViewModel();
        // Id is read through dynamic, so the selected object must expose an Id assignable to
        // CustomerId.
        CustomerSearchViewModel.AfterComplete = async (customerDto) =>
        {
            Model.CustomerId = ((dynamic)customerDto).Id;
            await Task.CompletedTask;
        };
    }

    public override void OnCreateViewModel()
    {
        Model.DocumentDate = DateTime.Now;
        base.OnCreateViewModel();
    }

    protected override async Task OnBeforeSave(CreateCustomerTransactionInput model)
    {
        // The helper reports the split through the callback, which writes both fields onto the
        // input about to be saved.
        CustomerTransactionCaseHelper.ApplyAmount(
            model.TransactionType,
            model.Amount,
            (debt, receivable) =>
            {
                model.Debt = debt;
                model.Receivable = receivable;
            });
        // Runs after the split, so the base save logic already sees the Debt and Receivable
        // values.
        await base.OnBeforeSave(model);
    }

    /// <summary>
    /// Müşteri Hareketi kaydedildikten sonra ilgili Vaka kaydını oluşturur veya günceller;
    /// dönen ReceiptId farklıysa müşteri hareketi bu ReceiptId ile yeniden kaydedilir.
    /// </summary>
    protected override async Task OnAfterSave(CreateCustomerTransactionInput model)
    {
        // The current ReceiptId goes to the helper, and the id it returns is checked against it
        // below.
        var resultReceiptId = await CustomerTransactionCaseHelper.UpsertCaseTransactionAsync(
            model.TransactionType,
            model.CustomerId,
            model.DocumentDate,
            model.DocumentNumber,
            model.Debt,
            model.Receivable,
            model.Remark,
            model.ReceiptId);

        // The comparison is ordinal. Two nulls count as equal, so there is no second save, while
        // null against a value triggers the update.
        if (!string.Equals(resultReceiptId, model.ReceiptId, StringComparison.Ordinal))
        {
            model.ReceiptId = resultReceiptId;

            // The update input is rebuilt field by field from the saved model, with the new
            // ReceiptId.
            var updateInput = new UpdateCustomerTransactionInput
            {
                Id = model.Id,
                CustomerId = model.CustomerId,
                TransactionType = model.TransactionType,
                DocumentNumber = model.DocumentNumber,
                DocumentDate = model.DocumentDate,
                Debt = model.Debt,
                Receivable = model.Receivable,
                Remark = model.Remark,
                ReceiptId = model.ReceiptId
            };
            // model.Id is the key here, so it must hold the saved record's id by this point.
            await appService.UpdateAsync(model.Id, updateInput, true);
        }

        // The base after-save step runs last, so it sees the final ReceiptId.
        await base.OnAfterSave(model);
    }
}
