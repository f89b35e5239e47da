/*
 * Note data service that joins the single-item and list contracts, keyed by Guid.
 */
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Note.Domain.Entities;

namespace Obmerio.ZalnoRen.Lite.Note.Domain.DataServices;

public interface INoteDataService :
    IDataService<NoteEntity, Guid>,
    IListDataService<NoteEntity, Guid>
{
}
