using Obmerio.ZalnoRen.Lite.Domain.Shared;
using System.ComponentModel.DataAnnotations.Schema;


namespace Obmerio.ZalnoRen.Lite.Translation.Domain.Entities;

/// <summary>
/// Maps to the "Translations" table; the key columns come from ZalnoRenEntity, the texts from
/// TranslationEntity.2.cs.
/// </summary>
[Table("Translations")]
public partial class TranslationEntity : ZalnoRenEntity
{
    
}
