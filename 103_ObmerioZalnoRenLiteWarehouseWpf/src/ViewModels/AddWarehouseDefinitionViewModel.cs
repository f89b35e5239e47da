/*
 * Sets up the dialog for adding, editing or duplicating a warehouse definition, then adds
 * asynchronous checks that the entered code and name are unique. The constructor sets the title
 * resource keys and the dialog sizes. InitializeAsync extends the model's validator once the base
 * initialization has run.
 */
using System;
using FluentValidation;
using Obmerio.Core;
using Obmerio.Core.Common;
using Obmerio.Core.Dtos;
using Obmerio.ZalnoRen.Lite.Warehouse.Application.Contracts.WarehouseDefinitions;
using Obmerio.ZalnoRen.Lite.Warehouse.Wpf.Validators;
using Obmerio.Wpf.ViewModels;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Warehouse.Wpf.ViewModels;

public class AddWarehouseDefinitionViewModel : AddViewModel<Guid, CreateWarehouseDefinitionInput, UpdateWarehouseDefinitionInput, WarehouseDefinitionDto, IWarehouseDefinitionAppService>
{
    public AddWarehouseDefinitionViewModel(IWarehouseDefinitionAppService appService) : base(appService)
    {
        AddNewTitleResourceKey = "WarehouseDefinition_AddNewTitle";
        EditTitleResourceKey = "WarehouseDefinition_EditTitle";
        DuplicateTitleResourceKey = "WarehouseDefinition_DuplicateTitle";
        // The edit and create dialogs both use the same medium 520 by 560 size.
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
    /// Each access builds a new validator, so every rule evaluation below uses its own instance.
    /// </summary>
    private WarehouseDefinitionValidator warehouseValidator => new WarehouseDefinitionValidator();
    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();

        var validatorService = Model.ValidatorService as ValidatorService<CreateWarehouseDefinitionInput>;

        // The rule targets the whole input rather than Code alone because the uniqueness check
        // also needs the record's Id.
        validatorService.Validator.RuleFor(x => x)
        .MustAsync(async (m, cancellation) =>
        {
            return await warehouseValidator.IsCodeUnique(m.Code, m.Id);
        }).WithMessage(L["WarehouseDefinition_Code_UniqueValidation"]);

        // The name check follows the same pattern and reports its own localized message.
        validatorService.Validator.RuleFor(x => x)
        .MustAsync(async (m, cancellation) =>
        {
            return await warehouseValidator.IsNameUnique(m.Name, m.Id);
        }).WithMessage(L["WarehouseDefinition_Name_UniqueValidation"]);
    }
}
