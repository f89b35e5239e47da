/*
 * Configures the bank branch edit dialog on the shared generic edit view model. During
 * initialization it adds two asynchronous uniqueness checks to the update input's validator: one
 * for the code and one for the name, each scoped by BankId.
 */
using FluentValidation;
using Obmerio.Core.Dtos;
using Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Branches;
using Obmerio.ZalnoRen.Lite.Bank.Wpf.Validators;
using Obmerio.Wpf.ViewModels;
using System;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Bank.Wpf.ViewModels;
public class EditBankBranchViewModel :
    EditViewModel<Guid, CreateBankBranchInput, UpdateBankBranchInput, BankBranchDto, IBankBranchAppService>
{
    public EditBankBranchViewModel(IBankBranchAppService appService) : base(appService)
    {
        AddNewTitleResourceKey = "BankBranch_AddNewTitle";
        EditTitleResourceKey = "BankBranch_EditTitle";
        DuplicateTitleResourceKey = "BankBranch_DuplicateTitle";

        EditDialogOptions = new() { Size = Obmerio.Core.Common.DialogSize.ExtraLarge, Height = 460, Width = 560 };
        CreateDialogOptions = new() { Size = Obmerio.Core.Common.DialogSize.ExtraLarge, Height = 460, Width = 560 };
    }

    /// <summary>
    /// Expression-bodied, so every access builds a fresh BankBranchValidator, and each rule run
    /// below gets its own instance.
    /// </summary>
    private BankBranchValidator bankBranchValidator => new BankBranchValidator();

    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();
        // Model.ValidatorService is read only after base initialization completes. It must be a
        // ValidatorService<UpdateBankBranchInput>; otherwise the cast yields null and the next
        // line throws.
        var updateValidator = (Model.ValidatorService as ValidatorService<UpdateBankBranchInput>)!;

        // Both rules target the whole model and pass its own Id along with BankId. Create input
        // gets no uniqueness rules here.
        updateValidator.Validator.RuleFor(x => x)
            .MustAsync((m, cancellation) => bankBranchValidator.IsCodeUnique(m.BankId, m.Code, m.Id))
            .WithMessage(L["BankBranch_Code_UniqueValidation"]);


        updateValidator.Validator.RuleFor(x => x)
            .MustAsync((m, cancellation) => bankBranchValidator.IsNameUnique(m.BankId, m.Name, m.Id))
            .WithMessage(L["BankBranch_Name_UniqueValidation"]);


    }
}
