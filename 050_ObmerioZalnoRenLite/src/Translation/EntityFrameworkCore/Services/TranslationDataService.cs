/*
 * Reads translation entities through an Entity Framework data service and copies them into item
 * types chosen by the caller. The constructor resolves a context factory through HostManager,
 * creates a context and hands it to the base class with SetDbContext, so the context is in place
 * before any query runs.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Services;
using Obmerio.ZalnoRen.Lite.Translation.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.Translation.Domain.Entities;

namespace Obmerio.ZalnoRen.Lite.Translation.EntityFrameworkCore.Services
{
    public class TranslationDataService : ZalnoRenDataService<TranslationEntity, Guid>, ITranslationDataService, ITranslationService
    {
        public TranslationDataService()
        {
            base.SetDbContext(
                HostManager.GetRequiredService<IGenericDbContextFactory<TranslationsDbContext>>().CreateDbContext()
            );
        }

        public async Task<List<TItem>> GetTranslationsAsync<TItem>()
            where TItem : ITranslationItem, new()
        {
            // When the result carries no data, an empty list is returned instead of null, so
            // callers can iterate without a check.
            if (!(await GetAllAsync()).TryGetData(out var translations))
                return new List<TItem>();

            // Copies only the four shared fields into each new TItem.
            return translations
                .Select(s => new TItem
                {
                    Id = s.Id,
                    CultureName = s.CultureName,
                    TranslationKey = s.TranslationKey,
                    TranslationValue = s.TranslationValue,
                })
                .ToList();
        }
    }
}
