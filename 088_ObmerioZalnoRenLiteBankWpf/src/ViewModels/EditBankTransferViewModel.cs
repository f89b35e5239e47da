/*
 * Configures the bank transfer edit dialog on the generic edit view model. Once base
 * initialization has run, it adds one asynchronous rule to the update input's validator that
 * compares the source and target account ids through BankTransferValidator.
 */
using FluentValidation;
using Obmerio.Core.Dtos;
using Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Transfers;
using Obmerio.ZalnoRen.Lite.Bank.Wpf.Validators;
using Obmerio.Wpf.Services;
using Obmerio.Wpf.ViewModels;
using System;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Bank.Wpf.ViewModels;
public class EditBankTransferViewModel :
    EditViewModel<Guid, CreateBankTransferInput, UpdateBankTransferInput, BankTransferDto, IBankTransferAppService>
{
    public EditBankTransferViewModel(IBankTransferAppService appService) : base(appService)
    {
        AddNewTitleResourceKey = "BankTransfer_AddNewTitle";
        EditTitleResourceKey = "BankTransfer_EditTitle";
        DuplicateTitleResourceKey = "BankTransfer_DuplicateTitle";

        EditDialogOptions = new() { Size = Obmerio.Core.Common.DialogSize.ExtraLarge, Height = 420, Width = 720 };
        CreateDialogOptions = new() { Size = Obmerio.Core.Common.DialogSize.ExtraLarge, Height = 420, Width = 720 };
    }

    /// <summary>
    /// A new validator is created on every access, so no state is kept between rule runs.
    /// </summary>
    private BankTransferValidator bankTransferValidator => new BankTransferValidator();
    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();
        // Requires Model.ValidatorService to be a ValidatorService<UpdateBankTransferInput>; any
        // other type leaves this null and the rule registration throws.
        var updateValidator = (Model.ValidatorService as ValidatorService<UpdateBankTransferInput>)!;
        // Aynı hesaba kaynak ve hedef olarak gönderim engeli
        updateValidator.Validator.RuleFor(x => x)
            .MustAsync((m, cancellation) => bankTransferValidator.IsSourceAndTargetDifferent(m.SourceBankAccountId, m.TargetBankAccountId))
            .WithMessage(L["BankTransfer_SourceAndTargetMustBeDifferent"]);
    }
}
