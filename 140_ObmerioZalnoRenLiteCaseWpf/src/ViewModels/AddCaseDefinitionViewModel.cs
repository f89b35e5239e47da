/*
 * Sets up the add-case-definition dialog. It sets title resource keys and small fixed dialog
 * sizes, then adds two async uniqueness rules to the validator of the create input. One rule
 * covers the code and one covers the case name.
 */
using FluentValidation;
using Obmerio.Core.Common;
using Obmerio.Core.Dtos;
using Obmerio.ZalnoRen.Lite.Case.Application.Contracts.CaseDefinitions;
using Obmerio.ZalnoRen.Lite.Case.Wpf.Validators;
using Obmerio.Wpf.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Case.Wpf.ViewModels;

public class AddCaseDefinitionViewModel : AddViewModel<Guid, CreateCaseDefinitionInput, UpdateCaseDefinitionInput,
    CaseDefinitionDto, ICaseDefinitionAppService>
{
    public AddCaseDefinitionViewModel(ICaseDefinitionAppService appService) : base(appService)
    {
        AddNewTitleResourceKey = "CaseDefinition_AddNewTitle";
        EditTitleResourceKey = "CaseDefinition_EditTitle";
        DuplicateTitleResourceKey = "CaseDefinition_DuplicateTitle";
        EditDialogOptions = new DialogOptions { Size = DialogSize.XS, Height = 160, Width = 360 };
        CreateDialogOptions = new DialogOptions { Size = DialogSize.XS, Height = 160, Width = 360 };
    }

    /// <summary>
    /// Expression-bodied, so every access, including each rule evaluation, builds a new
    /// CaseDefinitionValidator.
    /// </summary>
    private CaseDefinitionValidator caseDefinitionValidator =>
        new CaseDefinitionValidator();

    public override async Task InitializeAsync()
    {
        // Runs first because the rules below read Model.ValidatorService.
        await base.InitializeAsync();

        // The as-cast yields null for any other validator service type, and the null-forgiving
        // operator only hides that, so the next line would throw NullReferenceException.
        var validator = (Model.ValidatorService as ValidatorService<CreateCaseDefinitionInput>)!;
        // RuleFor(x => x) targets the whole input, which lets the check pass both Code and Id to
        // the uniqueness query.
        validator.Validator.RuleFor(x => x)
            .MustAsync(async (m, cancellation) =>
                await caseDefinitionValidator.IsCodeUniqueCached(m.Code, m.Id))
            .WithMessage(L["CaseDefinition_Code_UniqueValidation"]);

        validator.Validator.RuleFor(x => x)
            .MustAsync(async (m, cancellation) =>
                await caseDefinitionValidator.IsCaseNameUniqueCached(m.CaseName, m.Id))
            .WithMessage(L["CaseDefinition_CaseName_UniqueValidation"]);
    }
}
