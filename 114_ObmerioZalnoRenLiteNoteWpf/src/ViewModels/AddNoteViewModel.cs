/*
 * Configures the note add dialog by setting title resource keys for the add, edit and duplicate
 * modes and sizing both dialogs.
 */
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Note.Application.Contracts.Notes;
using Obmerio.Wpf.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Note.Wpf.ViewModels;

public class AddNoteViewModel : AddViewModel<Guid, CreateNoteInput, UpdateNoteInput, NoteDto, INoteAppService>
{
    public AddNoteViewModel(INoteAppService appService)
        : base(appService)
    {
        AddNewTitleResourceKey = "Note_AddNewTitle";
        EditTitleResourceKey = "Note_EditTitle";
        DuplicateTitleResourceKey = "Note_DuplicateTitle";

        // The edit and create options are identical, 460 wide by 320 high, so the dialog keeps one
        // size in every mode.
        EditDialogOptions = new()
        {
            Size = DialogSize.Small,
            Height = 320,
            Width = 460
        };

        CreateDialogOptions = new()
        {
            Size = DialogSize.Small,
            Height = 320,
            Width = 460
        };
    }
}
