/*
 * Settable record holding one culture's translated text for a key, identified by a Guid.
 */
using System;
using Obmerio.Core.Common;

namespace Obmerio.Translation.Common;

public class TranslationItem : ITranslationItem
{
    public Guid Id { get; set; }
    public string CultureName { get; set; }
    public string TranslationKey { get; set; }
    public string TranslationValue { get; set; }
}
