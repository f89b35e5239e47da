/*
 * Configures the note edit dialog with the same title keys and dialog sizes as AddNoteViewModel.
 */
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Note.Application.Contracts.Notes;
using Obmerio.Wpf.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Note.Wpf.ViewModels;

public class EditNoteViewModel : EditViewModel<Guid, CreateNoteInput, UpdateNoteInput, NoteDto, INoteAppService>
{
    public EditNoteViewModel(INoteAppService appService)
        : base(appService)
    {
        AddNewTitleResourceKey = "Note_AddNewTitle";
        EditTitleResourceKey = "Note_EditTitle";
        DuplicateTitleResourceKey = "Note_DuplicateTitle";

        // These values copy AddNoteViewModel's, so change both together if the two note dialogs
        // should keep the same size.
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
