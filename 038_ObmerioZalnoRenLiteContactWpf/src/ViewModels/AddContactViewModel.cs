/*
 * Sets up the view model behind the contact creation dialog. It passes the contact app service to
 * its base type and fills in the title resource keys and dialog sizes that the base type exposes.
 */
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Contact.Application.Contracts.Contacts;
using Obmerio.Wpf.ViewModels;
using System;

namespace Obmerio.ZalnoRen.Lite.Contact.Wpf.ViewModels;

/// <summary>
/// ViewModel for creating Contacts
/// </summary>
public class AddContactViewModel : AddViewModel<Guid, CreateContactInput, UpdateContactInput, ContactDto, IContactAppService>
{
    public AddContactViewModel(IContactAppService appService) : base(appService)
    {
        #region Resource Keys
        AddNewTitleResourceKey = "Contact_AddNewTitle";
        EditTitleResourceKey = "Contact_EditTitle";
        DuplicateTitleResourceKey = "Contact_DuplicateTitle";

        #endregion Resource Keys

        #region Dialog Options

        // Both option sets use the same small 360 by 340 dialog, so the window keeps one size
        // whether the edit or the create options are read.
        EditDialogOptions = new DialogOptions
        {
            Size = DialogSize.Small,
            Height = 340,
            Width = 360
        };

        CreateDialogOptions = new DialogOptions
        {
            Size = DialogSize.Small,
            Height = 340,
            Width = 360
        };

        #endregion Dialog Options
    }
}
