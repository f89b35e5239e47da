/*
 * Configures the list of file groups: a small dialog, an edit view, and one add view used for both
 * adding and duplicating. The quick filter searches only group name and description.
 */
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.FileGroups;
using Obmerio.ZalnoRen.Lite.FileStore.Wpf.Views;
using Obmerio.Wpf.ViewModels;

namespace Obmerio.ZalnoRen.Lite.FileStore.Wpf.ViewModels;

public class ListOfFileGroupViewModel : ListOfViewModel
    <Guid, 
    CreateFileGroupInput, 
    UpdateFileGroupInput, 
    FileGroupDto,
    IFileGroupAppService>
{
  public ListOfFileGroupViewModel(IFileGroupAppService dataService) : base(dataService)
  {
    ListTitleResourceKey = "FileGroup_ListTitle";
    EditViewName = nameof(EditFileGroup);
    AddViewName = nameof(AddFileGroup);
    DuplicateViewName = nameof(AddFileGroup);


    ListDialogOptions = new DialogOptions { Size = DialogSize.Small };

    EntityQuickFilterFields =
    [
        nameof(FileGroupDto.GroupName),
        nameof(FileGroupDto.Description)
    ];
  }
}
