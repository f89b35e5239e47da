/*
 * Drives the dialog for adding, editing or duplicating a case definition on top of the shared
 * add-or-edit base. The constructor sets the title resource keys and identical medium 360 by 160
 * sizes for the create and edit dialogs. InitializeAsync then adds an asynchronous rule to the
 * model's validator that the case name be unique.
 */
using FluentValidation;
using Obmerio.Core.Common;
using Obmerio.Core.Dtos;
using Obmerio.ZalnoRen.Lite.Case.Application.Contracts.Dtos;
using Obmerio.ZalnoRen.Lite.Case.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.Case.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Case.Wpf.Validators;
using Obmerio.Wpf.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Case.Wpf.ViewModels;

public class AddOrEditCaseDefinitionViewModel : AddOrEditViewModel<CaseDefinitionEntity, int, AddOrEditCaseDefinitionDto, ICaseDefinitionDataService>
{
    public DynamicCache DataCache => DynamicCache.Instance;

    public AddOrEditCaseDefinitionViewModel(ICaseDefinitionDataService dataService) : base(dataService)
    {
        AddNewTitleResourceKey = "CaseDefinition_AddNewTitle";
        EditTitleResourceKey = "CaseDefinition_EditTitle";
        DublicateTitleResourceKey = "CaseDefinition_DublicateTitle";

        EditDialogOptions = new DialogOptions()
        {
            Size = DialogSize.Medium,
            Height = 160,
            Width = 360,
        };
        
        CreateDialogOptions = new DialogOptions()
        {
            Size = DialogSize.Medium,
            Height = 160,
            Width = 360,
        };
    }

    /// <summary>
    /// This is expression-bodied, so every validation run builds a new validator instance.
    /// </summary>
    CaseDefinitionValidator caseDefinitionValidator => new CaseDefinitionValidator();
    
    public override async Task InitializeAsync()
    {
        // The base call is awaited before Model.ValidatorService is read. If that service is not a
        // ValidatorService of this DTO type, the cast yields null and the access throws.
        await base.InitializeAsync();
        
        (Model.ValidatorService as ValidatorService<AddOrEditCaseDefinitionDto>)!.Validator.RuleFor(x => x)
            .MustAsync(
                (m, cancellation) =>  caseDefinitionValidator.IsCaseNameUniqueCached(m.CaseName, m.Id))
            .WithMessage(L["CaseDefinition_CaseName_UniqueValidation"]);
    }
}
