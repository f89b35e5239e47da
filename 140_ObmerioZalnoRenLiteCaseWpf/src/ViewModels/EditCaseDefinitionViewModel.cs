/*
 * Sets up the cash-desk add and edit dialog, giving it its title resource keys and dialog sizes.
 * After the base initialization, it adds two asynchronous uniqueness rules, one for the code and
 * one for the name, to the validator of the update input.
 */
using FluentValidation;
using Obmerio.Core.Common;
using Obmerio.Core.Dtos;
using Obmerio.ZalnoRen.Lite.Case.Application.Contracts.CaseDefinitions;
using Obmerio.ZalnoRen.Lite.Case.Wpf.Validators;
using Obmerio.Wpf.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Case.Wpf.ViewModels;

/// <summary>
/// Edit dialog for a cash desk, with the same code and name uniqueness checks as the add dialog.
/// </summary>
public class EditCaseDefinitionViewModel : EditViewModel<Guid, CreateCaseDefinitionInput, UpdateCaseDefinitionInput,
    CaseDefinitionDto, ICaseDefinitionAppService>
{
    public EditCaseDefinitionViewModel(ICaseDefinitionAppService appService) : base(appService)
    {
        AddNewTitleResourceKey = "CaseDefinition_AddNewTitle";
        EditTitleResourceKey = "CaseDefinition_EditTitle";
        DuplicateTitleResourceKey = "CaseDefinition_DuplicateTitle";
        // Edit and create dialogs share the same 360 by 160 size.
        EditDialogOptions = new DialogOptions { Size = DialogSize.XS, Height = 160, Width = 360 };
        CreateDialogOptions = new DialogOptions { Size = DialogSize.XS, Height = 160, Width = 360 };
    }

    /// <summary>
    /// Each access builds a new CaseDefinitionValidator, so every rule run uses its own instance.
    /// </summary>
    private CaseDefinitionValidator caseDefinitionValidator => new CaseDefinitionValidator();

    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();

        // The `as` cast yields null unless the service is
        // ValidatorService<UpdateCaseDefinitionInput>, and the next line would then throw.
        var validator = (Model.ValidatorService as ValidatorService<UpdateCaseDefinitionInput>)!;
        // The rule targets the whole input rather than one property, so the check can read both
        // Code and Id.
        validator.Validator.RuleFor(x => x)
            .MustAsync(async (m, cancellation) => await caseDefinitionValidator.IsCodeUniqueCached(m.Code, m.Id))
            .WithMessage(L["CaseDefinition_Code_UniqueValidation"]);
        // The rule is independent of the code rule and reports its own localized message.
        validator.Validator.RuleFor(x => x)
            .MustAsync(async (m, cancellation) => await caseDefinitionValidator.IsCaseNameUniqueCached(m.CaseName, m.Id))
            .WithMessage(L["CaseDefinition_CaseName_UniqueValidation"]);
    }
}
