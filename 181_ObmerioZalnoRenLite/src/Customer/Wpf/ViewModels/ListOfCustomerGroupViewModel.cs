/*
 * Sets up the customer group list screen on the generic list base. Only the title resource key and
 * the add, edit and duplicate view names are set here, and duplicating reuses the add view.
 */
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.CustomerGroups;
using Obmerio.Wpf.ViewModels;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Customer.Wpf.ViewModels;

public class ListOfCustomerGroupViewModel : ListOfViewModel<Guid, CreateCustomerGroupInput, UpdateCustomerGroupInput, CustomerGroupDto, ICustomerGroupAppService>
{
    public DateRangeFilterViewModel DateRangeFilter { get; set; } = null!;

    public ListOfCustomerGroupViewModel(ICustomerGroupAppService dataService) : base(dataService)
    {
        ListTitleResourceKey = "CustomerGroup_ListTitle";
        AddViewName = "AddCustomerGroup";
        EditViewName = "EditCustomerGroup";
        DuplicateViewName = "AddCustomerGroup";
    }
}
