/*
 * Sets up the edit view model for bank accounts. It uses the same title keys, the same 720 by 500
 * dialog sizes and the same account code and IBAN uniqueness rules as the add variant. The
 * difference is that it registers those rules on the update-input validator held by Model. The
 * rules are added after the base InitializeAsync has completed.
 */
using FluentValidation;
using Obmerio.Core.Common;
using Obmerio.Core.Dtos;
using Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Accounts;
using Obmerio.ZalnoRen.Lite.Bank.Wpf.Validators;
using Obmerio.Wpf.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Bank.Wpf.ViewModels;

public class EditBankAccountViewModel : EditViewModel<Guid, CreateBankAccountInput, UpdateBankAccountInput, BankAccountDto, IBankAccountAppService>
{
    /// <summary>
    /// Each read of this property creates a new BankAccountValidator.
    /// </summary>
    BankAccountValidator bankAccountValidator => new();
    public EditBankAccountViewModel(IBankAccountAppService appService) : base(appService)
    {
        AddNewTitleResourceKey = "BankAccount_AddNewTitle";
        EditTitleResourceKey = "BankAccount_EditTitle";
        DuplicateTitleResourceKey = "BankAccount_DuplicateTitle";

        EditDialogOptions = new DialogOptions
        {
            Size = DialogSize.Medium,
            Height = 500,
            Width = 720
        };

        CreateDialogOptions = new DialogOptions
        {
            Size = DialogSize.Medium,
            Height = 500,
            Width = 720
        };
    }

    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();

        // The cast target here is ValidatorService<UpdateBankAccountInput>, not the create-input
        // type used by the add view model, so Model's ValidatorService must be of that update
        // type.
        var validatorService = ((ValidatableDtoBase)Model).ValidatorService as ValidatorService<UpdateBankAccountInput>;

        // Both rules pass the model's Id along with the value being checked.
        validatorService
             .Validator
             .RuleFor(x => x)
             .MustAsync((m, cancellation) => bankAccountValidator.IsAccountCodeUnique(m.AccountCode, m.Id))
             .WithMessage(L["BankAccount_AccountCode_UniqueValidation"]);

        validatorService
             .Validator
             .RuleFor(x => x)
             .MustAsync((m, cancellation) => bankAccountValidator.IsIBANUnique(m.IBAN, m.Id))
             .WithMessage(L["BankAccount_IBAN_UniqueValidation"]);
    }
}
