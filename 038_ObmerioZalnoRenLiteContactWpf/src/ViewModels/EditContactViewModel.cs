/*
 * Sets up the view model behind the contact edit dialog. Its resource keys and dialog sizes are
 * identical to AddContactViewModel's, so a change to one usually belongs in both.
 */
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Contact.Application.Contracts.Contacts;
using Obmerio.Wpf.ViewModels;
using System;

namespace Obmerio.ZalnoRen.Lite.Contact.Wpf.ViewModels;

/// <summary>
/// ViewModel for editing Contacts
/// </summary>
public class EditContactViewModel : EditViewModel<Guid, CreateContactInput, UpdateContactInput, ContactDto, IContactAppService>
{
    public EditContactViewModel(IContactAppService appService) : base(appService)
    {
        #region Resource Keys
        AddNewTitleResourceKey = "Contact_AddNewTitle";
        EditTitleResourceKey = "Contact_EditTitle";
        DuplicateTitleResourceKey = "Contact_DuplicateTitle";

        #endregion Resource Keys

        #region Dialog Options

        // Edit and create options both give a small dialog 360 wide and 340 high, the same size as
        // the add screen.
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
