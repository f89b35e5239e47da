/*
 * Loads translation items of any ITranslationItem type that has a parameterless constructor.
 */
using Obmerio.Core.Common;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obmerio.Core.Data
{
    public interface ITranslationService
    {
        Task<List<TItem>> GetTranslationsAsync<TItem>() where TItem : ITranslationItem, new();
    }
}
