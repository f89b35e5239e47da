/*
 * Configures the note list with its title key, the named views it opens, its quick filter fields
 * and a 700-by-470 dialog.
 */
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Note.Application.Contracts.Notes;
using Obmerio.Wpf.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Note.Wpf.ViewModels;

public class ListOfNoteViewModel : ListOfViewModel<Guid, CreateNoteInput, UpdateNoteInput, NoteDto, INoteAppService>
{
    public ListOfNoteViewModel(INoteAppService dataService)
        : base(dataService)
    {
        ListTitleResourceKey = "Note_ListTitle";
        // Duplicate reuses the AddNote view, so the add and duplicate actions open the same
        // screen.
        EditViewName = "EditNote";
        AddViewName = "AddNote";
        DuplicateViewName = "AddNote";

        // Remark is the only field the quick filter uses.
        EntityQuickFilterFields = [
            "Remark"
        ];

        ListDialogOptions = new()
        {
            Size = DialogSize.Small
            , Height = 470
            , Width = 700
        };
    }
}
