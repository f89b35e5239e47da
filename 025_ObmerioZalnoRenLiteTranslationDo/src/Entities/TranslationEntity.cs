using Obmerio.ZalnoRen.Lite.Domain.Shared;
using System.ComponentModel.DataAnnotations.Schema;


namespace Obmerio.ZalnoRen.Lite.Translation.Domain.Entities;

/// <summary>
/// Maps to the "Translations" table; all columns come from ZalnoRenEntity, since no properties are
/// declared here.
/// </summary>
[Table("Translations")]
public class TranslationEntity : ZalnoRenEntity
{
    
}
