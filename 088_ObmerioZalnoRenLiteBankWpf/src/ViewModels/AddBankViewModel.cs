/*
 * Sets up the add dialog for banks. It sets the title keys and uses a medium 520 by 360 size for
 * both create and edit. After the base InitializeAsync, it adds two asynchronous rules to the
 * create-input validator held by Model, one for code uniqueness and one for name uniqueness. Both
 * rules pass the model's Id to the check.
 */
using FluentValidation;
using Obmerio.Core.Common;
using Obmerio.Core.Dtos;
using Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Banks;
using Obmerio.ZalnoRen.Lite.Bank.Wpf.Validators;
using Obmerio.Wpf.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Bank.Wpf.ViewModels;

public class AddBankViewModel : AddViewModel<Guid, CreateBankInput, UpdateBankInput, BankDto, IBankAppService>
{
    /// <summary>
    /// This is expression-bodied, so every access creates a new BankValidator.
    /// </summary>
    BankValidator bankValidator => new();
    public AddBankViewModel(IBankAppService appService) : base(appService)
    {
        AddNewTitleResourceKey = "Bank_AddNewTitle";
        EditTitleResourceKey = "Bank_EditTitle";
        DuplicateTitleResourceKey = "Bank_DuplicateTitle";

        EditDialogOptions = new DialogOptions
        {
            Size = DialogSize.Medium,
            Height = 360,
            Width = 520
        };

        CreateDialogOptions = new DialogOptions
        {
            Size = DialogSize.Medium,
            Height = 360,
            Width = 520
        };
    }

    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();

        // Model must be a ValidatableDtoBase whose ValidatorService is a
        // ValidatorService<CreateBankInput>.
        var validatorService = ((ValidatableDtoBase)Model).ValidatorService as ValidatorService<CreateBankInput>;

        validatorService
             .Validator
             .RuleFor(x => x)
             .MustAsync((m, cancellation) => bankValidator.IsCodeUnique(m.Code, m.Id))
             .WithMessage(L["Bank_Code_UniqueValidation"]);

        // The name check calls IsNameUniqueCached, while the code check above calls IsCodeUnique.
        validatorService
             .Validator
             .RuleFor(x => x)
             .MustAsync((m, cancellation) => bankValidator.IsNameUniqueCached(m.Name, m.Id))
             .WithMessage(L["Bank_Name_UniqueValidation"]);
    }
}
