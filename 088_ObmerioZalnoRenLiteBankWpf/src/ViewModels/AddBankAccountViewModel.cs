/*
 * Sets up the add dialog for bank accounts. The constructor sets the title resource keys and gives
 * both the create and edit dialogs the same medium 720 by 500 size. InitializeAsync first
 * completes the base initialization, then adds two asynchronous uniqueness rules to the validator
 * held by Model. Each rule checks the whole model and passes its Id along with the value being
 * checked.
 */
using FluentValidation;
using Obmerio.Core.Common;
using Obmerio.Core.Dtos;
using Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Accounts;
using Obmerio.ZalnoRen.Lite.Bank.Wpf.Validators;
using Obmerio.Wpf.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Bank.Wpf.ViewModels;

public class AddBankAccountViewModel : AddViewModel<Guid, CreateBankAccountInput, UpdateBankAccountInput, BankAccountDto, IBankAccountAppService>
{
    /// <summary>
    /// This is expression-bodied, so every read creates a new BankAccountValidator and each rule
    /// evaluation below gets its own instance.
    /// </summary>
    BankAccountValidator bankAccountValidator => new();
    public AddBankAccountViewModel(IBankAccountAppService appService) : base(appService)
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

        // Model must be a ValidatableDtoBase whose ValidatorService is a
        // ValidatorService<CreateBankAccountInput>, because both rules are registered on that
        // service's Validator.
        var validatorService = ((ValidatableDtoBase)Model).ValidatorService as ValidatorService<CreateBankAccountInput>;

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
