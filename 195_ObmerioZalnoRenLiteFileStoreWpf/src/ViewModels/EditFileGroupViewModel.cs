/*
 * Sets up the file-group edit dialog on the generic EditViewModel base. It passes the file-group
 * app service along and sets the same title keys and 460 by 260 dialog sizes that
 * AddFileGroupViewModel uses.
 */
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.FileGroups;
using Obmerio.Wpf.ViewModels;

namespace Obmerio.ZalnoRen.Lite.FileStore.Wpf.ViewModels;

public class EditFileGroupViewModel 
    : EditViewModel<Guid, CreateFileGroupInput, UpdateFileGroupInput, FileGroupDto, IFileGroupAppService>
{
    public EditFileGroupViewModel(IFileGroupAppService appService) : base(appService)
    {
        base.AddNewTitleResourceKey = "FileGroup_AddNewTitle";
        base.EditTitleResourceKey = "FileGroup_EditTitle";
        base.DuplicateTitleResourceKey = "FileGroup_DuplicateTitle";
        // Keep these sizes the same as in AddFileGroupViewModel so adding and editing open equal
        // dialogs.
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
