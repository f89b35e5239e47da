/*
 * Fetches translations as any item type that has a parameterless constructor.
 */
using Obmerio.Core.Common;

namespace Obmerio.Core.Data
{
    public interface ITranslationService
    {
        Task<List<TItem>> GetTranslationsAsync<TItem>()
            where TItem : ITranslationItem, new();
    }
}
