/*
 * Sets up the add dialog for bank branches. It sets the title keys and uses a medium 560 by 460
 * size for both the create and edit dialogs. After the base InitializeAsync, it adds two
 * asynchronous rules to the create-input validator held by Model: one for code uniqueness and one
 * for name uniqueness. Both checks receive the model's BankId, the value being checked and the
 * model's Id.
 */
using FluentValidation;
using Obmerio.Core.Common;
using Obmerio.Core.Dtos;
using Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Branches;
using Obmerio.ZalnoRen.Lite.Bank.Wpf.Validators;
using Obmerio.Wpf.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Bank.Wpf.ViewModels;

public class AddBankBranchViewModel : AddViewModel<Guid, CreateBankBranchInput, UpdateBankBranchInput, BankBranchDto, IBankBranchAppService>
{
    /// <summary>
    /// Every read of this property creates a new BankBranchValidator instance.
    /// </summary>
    BankBranchValidator bankBranchValidator => new();
    public AddBankBranchViewModel(IBankBranchAppService appService) : base(appService)
    {
        AddNewTitleResourceKey = "BankBranch_AddNewTitle";
        EditTitleResourceKey = "BankBranch_EditTitle";
        DuplicateTitleResourceKey = "BankBranch_DuplicateTitle";

        EditDialogOptions = new DialogOptions
        {
            Size = DialogSize.Medium,
            Height = 460,
            Width = 560
        };

        CreateDialogOptions = new DialogOptions
        {
            Size = DialogSize.Medium,
            Height = 460,
            Width = 560
        };
    }

    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();

        // This relies on Model being a ValidatableDtoBase whose ValidatorService is a
        // ValidatorService<CreateBankBranchInput>.
        var validatorService = ((ValidatableDtoBase)Model).ValidatorService as ValidatorService<CreateBankBranchInput>;

        // RuleFor(x => x) targets the whole input, so the predicate can combine BankId, Code and
        // Id in one check.
        validatorService
             .Validator
             .RuleFor(x => x)
             .MustAsync((m, cancellation) => bankBranchValidator.IsCodeUnique(m.BankId, m.Code, m.Id))
             .WithMessage(L["BankBranch_Code_UniqueValidation"]);

        validatorService
             .Validator
             .RuleFor(x => x)
             .MustAsync((m, cancellation) => bankBranchValidator.IsNameUnique(m.BankId, m.Name, m.Id))
             .WithMessage(L["BankBranch_Name_UniqueValidation"]);
    }
}
