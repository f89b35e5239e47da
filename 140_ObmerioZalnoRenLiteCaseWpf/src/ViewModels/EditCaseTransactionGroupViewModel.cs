/*
 * Sets up the cash transaction group add and edit dialog, giving it its title keys and an
 * extra-small 360 by 160 size. After the base initialization, it adds one asynchronous rule that
 * checks whether the group name is unique.
 */
using FluentValidation;
using Obmerio.Core.Common;
using Obmerio.Core.Dtos;
using Obmerio.ZalnoRen.Lite.Case.Application.Contracts.CaseTransactionGroups;
using Obmerio.ZalnoRen.Lite.Case.Wpf.Validators;
using Obmerio.Wpf.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Case.Wpf.ViewModels;

/// <summary>
/// Edit dialog for a cash transaction group, with the same group name uniqueness check as the add dialog.
/// </summary>
public class EditCaseTransactionGroupViewModel : EditViewModel<Guid, CreateCaseTransactionGroupInput, UpdateCaseTransactionGroupInput, CaseTransactionGroupDto, ICaseTransactionGroupAppService>
{
    public EditCaseTransactionGroupViewModel(ICaseTransactionGroupAppService appService) : base(appService)
    {
        AddNewTitleResourceKey = "CaseTransactionGroup_AddNewTitle";
        EditTitleResourceKey = "CaseTransactionGroup_EditTitle";
        DuplicateTitleResourceKey = "CaseTransactionGroup_DuplicateTitle";
        EditDialogOptions = new DialogOptions { Size = DialogSize.XSmall, Height = 160, Width = 360 };
        CreateDialogOptions = new DialogOptions { Size = DialogSize.XSmall, Height = 160, Width = 360 };
    }

    /// <summary>
    /// Each access creates a fresh validator for the rule run that reads it.
    /// </summary>
    private CaseTransactionGroupValidator caseTransactionGroupValidator => new();

    public override async Task InitializeAsync()
    {
        // Model is read only after the base initialization has been awaited, and the rule below is
        // then attached to the update input's validator.
        await base.InitializeAsync();
        (Model.ValidatorService as ValidatorService<UpdateCaseTransactionGroupInput>)!.Validator.RuleFor(x => x)
            .MustAsync(async (m, cancellation) => await caseTransactionGroupValidator.IsGroupNameUniqueCached(m.GroupName, m.Id))
            .WithMessage(L["CaseTransactionGroup_GroupName_UniqueValidation"]);
    }
}
