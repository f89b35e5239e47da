using Obmerio.ZalnoRen.Lite.Domain.Shared;
using System.ComponentModel.DataAnnotations.Schema;

namespace Obmerio.ZalnoRen.Lite.FileStore.Domain.Entities;

/// <summary>
/// Table attribute maps this entity to the "Files" table instead of a name derived from the class.
/// </summary>
[Table("Files")]

public partial class FileEntity : ZalnoRenEntity
{
}
