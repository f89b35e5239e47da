/*
 * Sets up the add/edit dialog for a case transaction group. The constructor sets the title
 * resource keys and gives the create and edit dialogs the same extra-small 360 by 160 size.
 * InitializeAsync first runs the base setup, then adds an asynchronous rule that rejects a group
 * name the validator reports as not unique.
 */
using FluentValidation;
using Obmerio.Core.Common;
using Obmerio.Core.Dtos;
using Obmerio.ZalnoRen.Lite.Case.Application.Contracts.CaseTransactionGroups;
using Obmerio.ZalnoRen.Lite.Case.Wpf.Validators;
using Obmerio.Wpf.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Case.Wpf.ViewModels;

public class AddCaseTransactionGroupViewModel : AddViewModel<Guid, CreateCaseTransactionGroupInput, UpdateCaseTransactionGroupInput, CaseTransactionGroupDto, ICaseTransactionGroupAppService>
{
    public AddCaseTransactionGroupViewModel(ICaseTransactionGroupAppService appService) : base(appService)
    {
        AddNewTitleResourceKey = "CaseTransactionGroup_AddNewTitle";
        EditTitleResourceKey = "CaseTransactionGroup_EditTitle";
        DuplicateTitleResourceKey = "CaseTransactionGroup_DuplicateTitle";
        
        EditDialogOptions = new DialogOptions
        {
           Size = DialogSize.XSmall,
              Height = 160,
              Width = 360
        };
        CreateDialogOptions = new DialogOptions
        {
            Size = DialogSize.XSmall,
            Height = 160,
            Width = 360
        };
    }

    /// <summary>
    /// Expression-bodied, so every read builds a new validator instance.
    /// </summary>
    private CaseTransactionGroupValidator caseTransactionGroupValidator => new();
    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();
        (((ValidatableDtoBase)Model).ValidatorService as ValidatorService<CreateCaseTransactionGroupInput>)!.Validator.RuleFor(x => x).MustAsync(async (m, cancellation) =>
        {
            // Both the name and the record's Id are passed to the cached check.
            return await caseTransactionGroupValidator.IsGroupNameUniqueCached(m.GroupName, m.Id);
        }).WithMessage(L["CaseTransactionGroup_GroupName_UniqueValidation"]);
    }
}
