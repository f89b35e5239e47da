/*
 * Sets up the add dialog for file groups by passing the file-group app service to the generic
 * AddViewModel base and setting the title resource keys and dialog sizes.
 */
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.FileGroups;
using Obmerio.Wpf.ViewModels;

namespace Obmerio.ZalnoRen.Lite.FileStore.Wpf.ViewModels;

public class AddFileGroupViewModel 
    : AddViewModel<Guid, CreateFileGroupInput, UpdateFileGroupInput, FileGroupDto, IFileGroupAppService>
{
    public AddFileGroupViewModel(IFileGroupAppService appService) : base(appService)
    {
        base.AddNewTitleResourceKey = "FileGroup_AddNewTitle";
        base.EditTitleResourceKey = "FileGroup_EditTitle";
        base.DuplicateTitleResourceKey = "FileGroup_DuplicateTitle";
        // The edit and create dialogs both use 460 by 260; change them together or the two modes
        // will open at different sizes.
        base.EditDialogOptions = new DialogOptions
        {
            Size = DialogSize.Small,
            Width = 460,
            Height = 260
        };
        base.CreateDialogOptions = new DialogOptions
        {
            Size = DialogSize.Small,
            Width = 460,
            Height = 260
        };
    }
}
