/*
 * Configures the bank edit dialog and adds two asynchronous rules to the update input's validator:
 * the bank code and the bank name must each be unique, with the record's own Id passed to each
 * check.
 */
using FluentValidation;
using Obmerio.Core.Dtos;
using Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Banks;
using Obmerio.ZalnoRen.Lite.Bank.Wpf.Validators;
using Obmerio.Wpf.ViewModels;
using System;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Bank.Wpf.ViewModels;
public class EditBankViewModel :
    EditViewModel<Guid, CreateBankInput, UpdateBankInput, BankDto, IBankAppService>
{
    public EditBankViewModel(IBankAppService appService) : base(appService)
    {
        AddNewTitleResourceKey = "Bank_AddNewTitle";
        EditTitleResourceKey = "Bank_EditTitle";
        DuplicateTitleResourceKey = "Bank_DuplicateTitle";

        EditDialogOptions = new() { Size = Obmerio.Core.Common.DialogSize.ExtraLarge, Height = 360, Width = 520 };
        CreateDialogOptions = new() { Size = Obmerio.Core.Common.DialogSize.ExtraLarge, Height = 360, Width = 520 };
    }

    private BankValidator bankValidator => new BankValidator();
    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();
        // Requires Model.ValidatorService to be a ValidatorService<UpdateBankInput>; any other
        // type makes the cast null and the rule registration throw.
        var updateValidator = (Model.ValidatorService as ValidatorService<UpdateBankInput>)!;

        updateValidator.Validator.RuleFor(x => x)
            .MustAsync((m, cancellation) => bankValidator.IsCodeUnique(m.Code, m.Id))
            .WithMessage(L["Bank_Code_UniqueValidation"])
            ;
        // Unlike the code check, the name check calls IsNameUniqueCached. The localized message
        // for each rule is looked up once, when InitializeAsync adds it.
        updateValidator.Validator.RuleFor(x => x)
            .MustAsync((m, cancellation) => bankValidator.IsNameUniqueCached(m.Name, m.Id))
            .WithMessage(L["Bank_Name_UniqueValidation"])
            ;
    }
}
