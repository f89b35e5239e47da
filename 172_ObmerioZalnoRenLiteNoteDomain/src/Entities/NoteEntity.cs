using System.ComponentModel.DataAnnotations.Schema;
using Obmerio.ZalnoRen.Lite.Domain.Shared;

namespace Obmerio.ZalnoRen.Lite.Note.Domain.Entities;

/// <summary>
/// Maps to the "Notes" table; the key columns come from ZalnoRenEntity, Remark from NoteEntity.2.cs.
/// </summary>
[Table("Notes")]
public partial class NoteEntity : ZalnoRenEntity
{
}
