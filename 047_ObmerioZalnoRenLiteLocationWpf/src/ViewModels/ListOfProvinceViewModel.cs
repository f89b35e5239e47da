/*
 * Runs the province list screen. The constructor sets up the base list view model with its title
 * resource key, its add, edit and duplicate views (duplicate reuses the add view), its dialog size
 * and the fields used by quick filter. Filtering adds an optional status filter, and a command
 * opens the district list for the selected province.
 */
using System.Runtime.CompilerServices;
using DevExpress.Mvvm;
using Obmerio.Core.Common;
using Obmerio.Core.Dtos;
using Obmerio.ZalnoRen.Lite.Location.Application.Contracts.Provinces;
using Obmerio.Wpf.Helpers;
using Obmerio.Wpf.ViewModels;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Location.Wpf.ViewModels;

public class ListOfProvinceViewModel : ListOfViewModel<Guid, CreateProvinceInput, UpdateProvinceInput, ProvinceDto, IProvinceAppService>
{
    private string provinceStatu;
    public string ProvinceStatu => provinceStatu;

    public IAsyncCommand DistrictListCommand { get; }

    public ListOfProvinceViewModel(IProvinceAppService dataService) : base(dataService)
    {
        DistrictListCommand=new AsyncCommand(OnDistrictListCommand);
        ListTitleResourceKey="Province_ListTitle";
        EditViewName="EditProvince";
        AddViewName="AddProvince";
        DuplicateViewName="AddProvince";
        ListDialogOptions=new DialogOptions() { Size=DialogSize.Small,Height=520,Width=820 };
        EntityQuickFilterFields=new List<string> { nameof(ProvinceDto.Code),nameof(ProvinceDto.Name),
              nameof(ProvinceDto.ExternalCode),nameof(ProvinceDto.Description)};
    }

    protected async override Task OnEntityFilter()
    {
        // The status filter is added before the base method is called, so it is already in the
        // request when the base filtering runs; a blank status adds nothing.
        if (!string.IsNullOrWhiteSpace(ProvinceStatu))
            entityDataSourceRequest.Filters.Add(new FilterDescriptor(nameof(ProvinceStatu),FilterOperator.IsEqualTo,ProvinceStatu));

        await base.OnEntityFilter();
    }

    private async Task OnDistrictListCommand()
    {
        // With no selected row, a warning is shown and no view opens.
        if (SelectedRecord is null)
        {
            OnNotify(L["SelectRecordForDetailsMessage"],MessageTypes.Warning);
            return;
        }
        // The callback copies the selected province's Id into ProvinceId on the district list view
        // model.
        Action<ListOfDistrictViewModel> options = (options) =>
        {
            options.ProvinceId=SelectedRecord.Id;
        };

        await AppCommands.ShowListView<ListOfDistrictViewModel>("ListOfDistrict",options);
    }
}
