/*
 * Sets up the generic add-or-edit view model for notes keyed by Guid: the note data service goes
 * to the base class, and the constructor sets the title resource keys and dialog sizes.
 */
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Note.Application.Contracts.Dtos;
using Obmerio.ZalnoRen.Lite.Note.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.Note.Domain.Entities;
using Obmerio.Wpf.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Note.Wpf.ViewModels;

public class AddOrEditNoteViewModel : AddOrEditViewModel<NoteEntity, Guid, AddOrEditNoteDto, INoteDataService>
{
    /// <summary>
    /// Reads DynamicCache.Instance on each access instead of keeping it in a field.
    /// </summary>
    public DynamicCache DataCache
    {
        get { return DynamicCache.Instance; }
    }
    public AddOrEditNoteViewModel(INoteDataService dataService) : base(dataService)
    {
        AddNewTitleResourceKey = "Note_AddNewTitle";
        EditTitleResourceKey = "Note_EditTitle";
        // The duplicate key keeps its spelling; it must match the resource entry.
        DuplicateTitleResourceKey = "Note_DublicateTitle";
        // Edit and create options hold equal values but are separate objects, so changing one
        // leaves the other as is.
        EditDialogOptions = new DialogOptions
        {
            Size = DialogSize.UltraLarge,
            Height = 220,
            Width = 360,
        };
        CreateDialogOptions = new DialogOptions
        {
            Size = DialogSize.UltraLarge,
            Height = 220,
            Width = 360,
        };
    }
}
