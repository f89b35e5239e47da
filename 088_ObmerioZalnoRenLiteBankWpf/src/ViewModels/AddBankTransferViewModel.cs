/*
 * Sets up the add dialog for bank transfers. It sets the title keys and uses a medium 720 by 420
 * size for both modes. After the base initialization, it adds one asynchronous rule to the
 * create-input validator held by Model. That rule passes the source and target account ids to
 * BankTransferValidator.IsSourceAndTargetDifferent.
 */
using FluentValidation;
using Obmerio.Core.Common;
using Obmerio.Core.Dtos;
using Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Transfers;
using Obmerio.ZalnoRen.Lite.Bank.Wpf.Validators;
using Obmerio.Wpf.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Bank.Wpf.ViewModels;

public class AddBankTransferViewModel : AddViewModel<Guid, CreateBankTransferInput, UpdateBankTransferInput, BankTransferDto, IBankTransferAppService>
{
    /// <summary>
    /// Each read of this property builds a fresh BankTransferValidator.
    /// </summary>
    BankTransferValidator bankTransferValidator => new();
    public AddBankTransferViewModel(IBankTransferAppService appService) : base(appService)
    {
        AddNewTitleResourceKey = "BankTransfer_AddNewTitle";
        EditTitleResourceKey = "BankTransfer_EditTitle";
        DuplicateTitleResourceKey = "BankTransfer_DuplicateTitle";

        EditDialogOptions = new DialogOptions
        {
            Size = DialogSize.Medium,
            Height = 420,
            Width = 720
        };

        CreateDialogOptions = new DialogOptions
        {
            Size = DialogSize.Medium,
            Height = 420,
            Width = 720
        };
    }
    
    /// <summary>
    /// The cast chain is written inline here. Model must be a ValidatableDtoBase whose
    /// ValidatorService is a ValidatorService&lt;CreateBankTransferInput&gt;. The rule is added
    /// only after the base initialization has finished, and the cancellation argument passed to
    /// MustAsync is not used by the predicate.
    /// </summary>
    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();

        (((ValidatableDtoBase)Model).ValidatorService as ValidatorService<CreateBankTransferInput>)
             .Validator
             .RuleFor(x => x)
             .MustAsync((m, cancellation) => bankTransferValidator.IsSourceAndTargetDifferent(m.SourceBankAccountId, m.TargetBankAccountId))
             .WithMessage(L["BankTransfer_SourceAndTargetMustBeDifferent"]);
    }
}
