/*
 * Provides the create, edit and duplicate dialog for customer groups, adding only title resource
 * keys and a fixed dialog size to the base EditViewModel.
 */
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.CustomerGroups;
using Obmerio.Wpf.Common;
using Obmerio.Wpf.ViewModels;
using DevExpress.Mvvm;
using DevExpress.Mvvm.POCO;
using System;
using Obmerio.Wpf.Helpers;
using Obmerio.Core.Dtos;
using DevExpress.Mvvm.Native;

namespace Obmerio.ZalnoRen.Lite.Customer.Wpf.ViewModels;

/// <summary>
/// Müşteri Grupları edit dialog viewmodel'i.
/// EditViewModel pattern'u ile create/edit/duplicate desteği.
/// </summary>
public class EditCustomerGroupViewModel : EditViewModel<Guid,
    CreateCustomerGroupInput,
    UpdateCustomerGroupInput,
    CustomerGroupDto,
    ICustomerGroupAppService>
{
    /// <summary>
    /// Create and edit use the same 160 by 360 dialog; unlike the activity dialog, no save button
    /// flag or extra commands are set here.
    /// </summary>
    public EditCustomerGroupViewModel(ICustomerGroupAppService appService) : base(appService)
    {
        AddNewTitleResourceKey = "CustomerGroup_AddNewTitle";
        EditTitleResourceKey = "CustomerGroup_EditTitle";
        DuplicateTitleResourceKey = "CustomerGroup_DuplicateTitle";

        EditDialogOptions = new DialogOptions { Size = DialogSize.Custom, Height = 160, Width = 360 };
        CreateDialogOptions = new DialogOptions { Size = DialogSize.Custom, Height = 160, Width = 360 };
    }
}
