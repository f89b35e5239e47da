/*
 * One translated string: a key, its value and its culture name.
 */
using System;

namespace Obmerio.Core.Common;

public interface ITranslationItem
{
    string? CultureName { get; set; }
    Guid Id { get; set; }
    string? TranslationKey { get; set; }
    string? TranslationValue { get; set; }
}
