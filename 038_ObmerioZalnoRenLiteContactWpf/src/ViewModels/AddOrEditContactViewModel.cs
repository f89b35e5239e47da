/*
 * Sets up the shared add, edit and duplicate view model for contact entities keyed by Guid. It
 * supplies the resource keys for the three dialog titles and the dialog sizes, and passes the data
 * service on to the base class.
 */
using Obmerio.ZalnoRen.Lite.Contact.Application.Contracts.Dtos;
using Obmerio.ZalnoRen.Lite.Contact.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.Contact.Domain.Entities;
using Obmerio.Core.Common;
using Obmerio.Wpf.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Contact.Wpf.ViewModels
{
    public class AddOrEditContactViewModel :
        AddOrEditViewModel<ContactEntity,
        Guid,
        AddOrEditContactDto,
        IContactDataService>
    {
        /// <summary>
        /// Exposes DynamicCache.Instance as a property so bindings can reach it.
        /// </summary>
        public DynamicCache DataCache => DynamicCache.Instance;

        public AddOrEditContactViewModel(IContactDataService dataService) : base(dataService)
        {
            AddNewTitleResourceKey = "Contact_AddNewTitle";
            EditTitleResourceKey = "Contact_EditTitle";
            DuplicateTitleResourceKey = "Contact_DublicateTitle";

            EditDialogOptions = new()
            {
                Size = DialogSize.Large,
                Height = 340,
                Width = 360
            };

            // The create dialog uses the same size as the edit dialog: 360 wide by 340 high.
            CreateDialogOptions = new()
            {
                Size = DialogSize.Large,
                Height = 340,
                Width = 360
            };
        }
    }
}
