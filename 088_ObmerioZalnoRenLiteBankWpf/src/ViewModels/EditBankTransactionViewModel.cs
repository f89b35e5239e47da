/*
 * Configures the bank transaction edit dialog on the shared generic edit view model. It sets the
 * resource keys for the add, edit and duplicate titles and gives the edit and create dialogs the
 * same extra-large size, adding no validation rules of its own.
 */
using Obmerio.Core.Dtos;
using Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Transactions;
using Obmerio.ZalnoRen.Lite.Bank.Wpf.Validators;
using Obmerio.Wpf.Services;
using Obmerio.Wpf.ViewModels;
using System;

namespace Obmerio.ZalnoRen.Lite.Bank.Wpf.ViewModels;
public class EditBankTransactionViewModel :
    EditViewModel<Guid, CreateBankTransactionInput, UpdateBankTransactionInput, BankTransactionDto, IBankTransactionAppService>
{
    public EditBankTransactionViewModel(IBankTransactionAppService appService) : base(appService)
    {
        AddNewTitleResourceKey = "BankTransaction_AddNewTitle";
        EditTitleResourceKey = "BankTransaction_EditTitle";
        DuplicateTitleResourceKey = "BankTransaction_DuplicateTitle";

        EditDialogOptions = new() { Size = Obmerio.Core.Common.DialogSize.ExtraLarge, Height = 560, Width = 760 };
        CreateDialogOptions = new() { Size = Obmerio.Core.Common.DialogSize.ExtraLarge, Height = 560, Width = 760 };
    }
}
