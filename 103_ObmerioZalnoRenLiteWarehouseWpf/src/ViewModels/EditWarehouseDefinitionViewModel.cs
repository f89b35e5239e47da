/*
 * Sets up the edit dialog for warehouse definitions. The constructor sets the title resource keys
 * and fixed dialog sizes. After base initialization, InitializeAsync adds two asynchronous
 * uniqueness rules, one for code and one for name, to the validator that checks update input.
 */
using FluentValidation;
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Warehouse.Application.Contracts.WarehouseDefinitions;
using Obmerio.Wpf.ViewModels;
using Obmerio.ZalnoRen.Lite.Warehouse.Wpf.Validators;

namespace Obmerio.ZalnoRen.Lite.Warehouse.Wpf.ViewModels;

public class EditWarehouseDefinitionViewModel : EditViewModel<Guid, CreateWarehouseDefinitionInput, UpdateWarehouseDefinitionInput, WarehouseDefinitionDto, IWarehouseDefinitionAppService>
{
    public EditWarehouseDefinitionViewModel(IWarehouseDefinitionAppService appService) : base(appService)
    {
        AddNewTitleResourceKey = "WarehouseDefinition_AddNewTitle";
        EditTitleResourceKey = "WarehouseDefinition_EditTitle";
        DuplicateTitleResourceKey = "WarehouseDefinition_DuplicateTitle";
        EditDialogOptions = new DialogOptions
        {
            Size = DialogSize.Medium,
            Height = 520,
            Width = 560
        };
        CreateDialogOptions = new DialogOptions
        {
            Size = DialogSize.Medium,
            Height = 520,
            Width = 560
        };
    }

    /// <summary>
    /// Each read builds a new WarehouseDefinitionValidator, which the uniqueness rules below call.
    /// </summary>
    private WarehouseDefinitionValidator warehouseValidator
    {
        get
        {
            return new WarehouseDefinitionValidator();
        }
    }

    public override async Task InitializeAsync()
    {
        // The rules are attached only after the base initialization has completed.
        await base.InitializeAsync();

        // The cast is to the update input's validator service, so these uniqueness rules apply to
        // edits, and the create input's validator is left unchanged here.
        var updateModelValidator = (Model.ValidatorService as Obmerio.Core.Dtos.ValidatorService<UpdateWarehouseDefinitionInput>);

        // The rule targets the whole model rather than Code alone, so the check receives both the
        // code and the record's Id.
        updateModelValidator.Validator.RuleFor(x => x)
          .MustAsync(async (m, cancellation) =>
          {
              return await warehouseValidator.IsCodeUnique(m.Code, m.Id);
          })
          .WithMessage(L["WarehouseDefinition_Code_UniqueValidation"]);

        // Same pattern for Name, with its own localized failure message.
        updateModelValidator.Validator.RuleFor(x => x)
          .MustAsync(async (m, cancellation) =>
          {
              return await warehouseValidator.IsNameUnique(m.Name, m.Id);
          })
          .WithMessage(L["WarehouseDefinition_Name_UniqueValidation"]);
    }
}
