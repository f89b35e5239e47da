/*
 * Sets up the add or edit dialog for customer groups: the generic base works on int-keyed
 * CustomerGroupEntity through AddOrEditCustomerGroupDto and the group data service. The
 * constructor picks the title resource keys for each mode and gives create and edit the same small
 * 360 by 160 dialog.
 */
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Dtos;
using Obmerio.ZalnoRen.Lite.Customer.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Entities;
using Obmerio.Wpf.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Customer.Wpf.ViewModels;

public class AddOrEditCustomerGroupViewModel
	: AddOrEditViewModel<CustomerGroupEntity, int, AddOrEditCustomerGroupDto, ICustomerGroupDataService>
{
	/// <summary>
	/// Each read returns the shared DynamicCache.Instance.
	/// </summary>
	public DynamicCache DataCache => DynamicCache.Instance;

	public AddOrEditCustomerGroupViewModel(ICustomerGroupDataService dataService)
		: base(dataService)
	{
		AddNewTitleResourceKey = "CustomerGroup_AddNewTitle";
		EditTitleResourceKey = "CustomerGroup_EditTitle";
		DublicateTitleResourceKey = "CustomerGroup_DublicateTitle";

		EditDialogOptions = new DialogOptions
		{
			Size = DialogSize.Small,
			Height = 160,
			Width = 360
		};
		CreateDialogOptions = new DialogOptions
		{
			Size = DialogSize.Small,
			Height = 160,
			Width = 360
		};
	}
}
