using System.ComponentModel.DataAnnotations.Schema;
using Obmerio.ZalnoRen.Lite.Domain.Shared;

namespace Obmerio.ZalnoRen.Lite.Note.Domain.Entities;

/// <summary>
/// Maps to the "Notes" table; all columns come from ZalnoRenEntity, since this class adds none.
/// </summary>
[Table("Notes")]
public class NoteEntity : ZalnoRenEntity
{
}
