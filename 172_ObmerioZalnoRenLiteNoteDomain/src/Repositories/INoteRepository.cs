using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Note.Domain.Entities;

namespace Obmerio.ZalnoRen.Lite.Note.Domain.Repositories;

/// <summary>
/// Note storage; adds nothing to the generic repository contract.
/// </summary>
public interface INoteRepository :
    IRepository<NoteEntity, Guid>,
    IListRepository<NoteEntity, Guid>
{
}
