/*
 * Extends the partial NoteEntity with an optional Remark text that may be null.
 */
using System.ComponentModel.DataAnnotations.Schema;

using Obmerio.Core.Data;

namespace Obmerio.ZalnoRen.Lite.Note.Domain.Entities;

public partial class NoteEntity
{
public string? Remark { get; set; }
}
