/*
 * Sets up the file edit dialog on the generic EditViewModel base, using the file app service, the
 * file title keys and a 520 by 656 dialog. Unlike AddFileViewModel, it has no editor or
 * save-to-disk commands and no OnBeforeSave override.
 */
using DevExpress.Mvvm;
using Microsoft.Win32;
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Dtos;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Files;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.ReportDtos;
using Obmerio.Wpf.Abstractions.Services;
using Obmerio.Wpf.Helpers;
using Obmerio.Wpf.ViewModels;

namespace Obmerio.ZalnoRen.Lite.FileStore.Wpf.ViewModels;

public class EditFileViewModel : EditViewModel<Guid, CreateFileInput, UpdateFileInput, FileDto, IFileAppService>
{
    public EditFileViewModel(IFileAppService appService) : base(appService)
    {
        base.AddNewTitleResourceKey = "File_AddNewTitle";
        base.EditTitleResourceKey = "File_EditTitle";
        base.DuplicateTitleResourceKey = "File_DuplicateTitle";
        // These are the same 520 by 656 sizes AddFileViewModel uses.
        base.EditDialogOptions = new DialogOptions
        {
            Size = DialogSize.Small,
            Height = 656,
            Width = 520
        };
        base.CreateDialogOptions = new DialogOptions
        {
            Size = DialogSize.Small,
            Height = 656,
            Width = 520
        };
    }
}
