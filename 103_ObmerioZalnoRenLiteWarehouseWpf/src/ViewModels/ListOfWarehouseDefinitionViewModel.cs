/*
 * Lists warehouse definitions with a quick search over code, name, responsible name and
 * description, plus an optional status filter. Setting WarehouseStatu reloads the list.
 * OnEntityFilter then adds an equality filter for that status before the base filtering runs.
 */
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Warehouse.Application.Contracts.WarehouseDefinitions;
using Obmerio.Wpf.ViewModels;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Warehouse.Wpf.ViewModels;

public class ListOfWarehouseDefinitionViewModel : ListOfViewModel<Guid, CreateWarehouseDefinitionInput, UpdateWarehouseDefinitionInput, WarehouseDefinitionDto, IWarehouseDefinitionAppService>
{
    private string warehouseStatu;

    public string WarehouseStatu
    {
        get
        {
            return warehouseStatu;
        }
        set
        {
            SetProperty(ref warehouseStatu, value);
            // Reloads right away so the new status filter takes effect.
            RefreshAsync();
        }
    }

    public ListOfWarehouseDefinitionViewModel(IWarehouseDefinitionAppService dataService) : base(dataService)
    {
        ListTitleResourceKey = "WarehouseDefinition_ListTitle";
        EditViewName = "EditWarehouseDefinition";
        AddViewName = "AddWarehouseDefinition";
        DuplicateViewName = "AddWarehouseDefinition";

        ListDialogOptions = new DialogOptions
        {
            Size = DialogSize.Medium,
            Height = 520,
            Width = 900
        };

        EntityQuickFilterFields =
        [
            nameof(WarehouseDefinitionDto.Code),
            nameof(WarehouseDefinitionDto.Name),
            nameof(WarehouseDefinitionDto.ResponsibleName),
            nameof(WarehouseDefinitionDto.Description)
        ];
    }

    protected override async Task OnEntityFilter()
    {
        // A blank or whitespace status adds no filter, so all statuses are listed.
        if (!string.IsNullOrWhiteSpace(WarehouseStatu))
        {
            // The member name is written as the literal "WarehouseStatu" rather than with nameof,
            // so it has to be kept in step with the DTO property by hand.
            entityDataSourceRequest.Filters.Add(new FilterDescriptor("WarehouseStatu", FilterOperator.IsEqualTo, WarehouseStatu));
        }

        await base.OnEntityFilter();
    }
}
