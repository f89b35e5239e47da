using Obmerio.Core.Data;
using Obmerio.Core.Dtos;

namespace Obmerio.ZalnoRen.Lite.Note.Application.Contracts.Notes;

/// <summary>
/// Note service over its create, update and list dtos.
/// </summary>
public interface INoteAppService : INoteAppService<CreateNoteInput, UpdateNoteInput, NoteDto, Guid>
{
}

/// <summary>
/// Open form of the note service; INoteAppService closes it.
/// </summary>
public interface INoteAppService<TCreateDto, TUpdateDto, TListDto, TKey> : IAppService<TCreateDto, TUpdateDto, TListDto, TKey>
    where TCreateDto : IDto<TKey>, new()
    where TUpdateDto : IDto<TKey>, new()
    where TListDto : IDto<TKey>, new()
{
}
