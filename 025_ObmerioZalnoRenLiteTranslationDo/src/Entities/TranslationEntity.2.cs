/*
 * Holds one translated string per culture and key, and caps each text field's length with
 * data-annotation attributes.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Obmerio.Core.Data;

namespace Obmerio.ZalnoRen.Lite.Translation.Domain.Entities;

public partial class TranslationEntity
{
    /// <summary>
    /// The null! initializers only silence nullable warnings, so these values must be assigned
    /// before use.
    /// </summary>
    [MaxLength(20)] public string CultureName { get; set; } = null!; // e.g. "en-US"
    [MaxLength(512)] public string TranslationKey { get; set; } = null!;
    [MaxLength(2048)] public string TranslationValue { get; set; } = null!;
}
