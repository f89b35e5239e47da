/*
 * Sets up the add dialog for bank transactions with its three title resource keys and a medium 760
 * by 560 size. Unlike the other add view models here, it does not override InitializeAsync and
 * registers no extra validation rules.
 */
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Transactions;
using Obmerio.Wpf.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Bank.Wpf.ViewModels;

public class AddBankTransactionViewModel : AddViewModel<Guid, CreateBankTransactionInput, UpdateBankTransactionInput, BankTransactionDto, IBankTransactionAppService>
{
    public AddBankTransactionViewModel(IBankTransactionAppService appService) : base(appService)
    {
        AddNewTitleResourceKey = "BankTransaction_AddNewTitle";
        EditTitleResourceKey = "BankTransaction_EditTitle";
        DuplicateTitleResourceKey = "BankTransaction_DuplicateTitle";

        // The edit and create options are separate objects that happen to hold the same values, so
        // changing one size leaves the other unchanged.
        EditDialogOptions = new DialogOptions
        {
            Size = DialogSize.Medium,
            Height = 560,
            Width = 760
        };

        CreateDialogOptions = new DialogOptions
        {
            Size = DialogSize.Medium,
            Height = 560,
            Width = 760
        };
    }
}
