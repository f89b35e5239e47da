/*
 * Sets up the add/edit dialog for file groups: the base class receives the group data service, and
 * the constructor sets the title resource keys and an identical 460 by 260 size for the create and
 * edit dialogs.
 */
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Dtos;
using Obmerio.ZalnoRen.Lite.FileStore.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.FileStore.Domain.Entities;
using Obmerio.Wpf.ViewModels;

namespace Obmerio.ZalnoRen.Lite.FileStore.Wpf.ViewModels;

public class AddOrEditFileGroupViewModel : AddOrEditViewModel<FileGroupEntity, Guid, AddOrEditFileGroupDto, IFileGroupDataService>
{
    public AddOrEditFileGroupViewModel(IFileGroupDataService dataService) : base(dataService)
    {
        // Titles are looked up by these resource keys.
        AddNewTitleResourceKey = "FileGroup_AddNewTitle";
        EditTitleResourceKey = "FileGroup_EditTitle";
        DuplicateTitleResourceKey = "FileGroup_DublicateTitle";
        // C# has no octal literals, so 0460 and 0260 are plain decimal 460 and 260.
        EditDialogOptions = new() { Size = DialogSize.Normal, Width = 0460, Height = 0260 };
        CreateDialogOptions = new() { Size = DialogSize.Normal, Width = 0460, Height = 0260 };
      }
}
