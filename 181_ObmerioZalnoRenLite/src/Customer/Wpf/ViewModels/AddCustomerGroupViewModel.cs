/*
 * Gives the customer-group add, edit and duplicate dialogs their title resource keys and one fixed
 * dialog size. Loading and saving are left to the AddViewModel base with the group app service.
 */
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.CustomerGroups;
using Obmerio.Wpf.ViewModels;
using Obmerio.Wpf.Common;

namespace Obmerio.ZalnoRen.Lite.Customer.Wpf.ViewModels;

public class AddCustomerGroupViewModel : AddViewModel<Guid, CreateCustomerGroupInput, UpdateCustomerGroupInput, CustomerGroupDto, ICustomerGroupAppService>
{
    public AddCustomerGroupViewModel(ICustomerGroupAppService appService) : base(appService)
    {
        AddNewTitleResourceKey = "CustomerGroup_AddNewTitle";
        EditTitleResourceKey = "CustomerGroup_EditTitle";
        DuplicateTitleResourceKey = "CustomerGroup_DuplicateTitle";
        // Both dialogs use the same fixed 360 by 160 size.
        EditDialogOptions = new DialogOptions { Size = DialogSize.Custom, Height = 160, Width = 360 };
        CreateDialogOptions = new DialogOptions { Size = DialogSize.Custom, Height = 160, Width = 360 };
    }
}
