/*
 * Drives the dialog for adding, editing or duplicating a case transaction group, reusing the
 * shared add-or-edit base. The constructor sets the three title resource keys and the same medium
 * 360 by 160 size for the create and edit dialogs. After base initialization, InitializeAsync
 * extends the model's validator with an asynchronous group-name uniqueness rule.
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

public class AddOrEditCaseTransactionGroupViewModel : AddOrEditViewModel<CaseTransactionGroupEntity, int, AddOrEditCaseTransactionGroupDto, ICaseTransactionGroupDataService>
{
    public DynamicCache DataCache => DynamicCache.Instance;

    public AddOrEditCaseTransactionGroupViewModel(ICaseTransactionGroupDataService dataService) : base(dataService)
    {
        AddNewTitleResourceKey = "CaseTransactionGroup_AddNewTitle";
        EditTitleResourceKey = "CaseTransactionGroup_EditTitle";
        DublicateTitleResourceKey = "CaseTransactionGroup_DublicateTitle";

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
    /// This is a property, not a field, so each evaluation creates a new
    /// CaseTransactionGroupValidator.
    /// </summary>
    CaseTransactionGroupValidator caseTransactionGroupValidator => new CaseTransactionGroupValidator();
    
    public override async Task InitializeAsync()
    {
        // The rule targets the whole DTO so that both GroupName and Id reach the uniqueness check.
        // The cancellation token is not forwarded to it.
        await base.InitializeAsync();
        (Model.ValidatorService as ValidatorService<AddOrEditCaseTransactionGroupDto>)!.Validator.RuleFor(x => x)
            .MustAsync(
                (m, cancellation) =>  caseTransactionGroupValidator.IsGroupNameUniqueCached(m.GroupName, m.Id))
            .WithMessage(L["CaseTransactionGroup_GroupName_UniqueValidation"]);
    }
}
