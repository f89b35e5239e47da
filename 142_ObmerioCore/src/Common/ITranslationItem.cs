/*
 * Describes one translation entry: a key and its value for a culture name.
 */
namespace Obmerio.Core.Common
{
    public interface ITranslationItem
    {
        string CultureName { get; set; }
        int Id { get; set; }
        string TranslationKey { get; set; }
        string TranslationValue { get; set; }
    }
}
