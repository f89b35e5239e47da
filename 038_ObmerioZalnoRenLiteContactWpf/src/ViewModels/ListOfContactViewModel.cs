/*
 * Configures the contact list screen: its title key, the host names of the screens it opens, the
 * list dialog size and the fields a quick filter searches.
 */
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Contact.Application.Contracts.Contacts;
using Obmerio.Wpf.ViewModels;
using System;

namespace Obmerio.ZalnoRen.Lite.Contact.Wpf.ViewModels;

/// <summary>
/// ViewModel for the Listing of Contact
/// </summary>
public class ListOfContactViewModel : ListOfViewModel<Guid, CreateContactInput, UpdateContactInput, ContactDto, IContactAppService>
{
    public ListOfContactViewModel(IContactAppService dataService) : base(dataService)
    {
        //Resource for the view Title
        ListTitleResourceKey = "Contact_ListTitle";

        //Registered View Keys
        EditViewName = "EditContact";
        AddViewName = "AddContact";
        // Duplicating a contact reuses the add screen, which ContactWpfModule registers as
        // "AddContact".
        DuplicateViewName = "AddContact";

        // At 700 by 470, the list dialog is wider and taller than the 360 by 340 add and edit
        // dialogs.
        ListDialogOptions = new DialogOptions
        {
            Size = DialogSize.Small,
            Height = 470,
            Width = 700
        };

        EntityQuickFilterFields = ["FullName", "CompanyName", "Phone", "Remark"];
    }
}
