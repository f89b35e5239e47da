/*
 * Reads translation rows through the shared repository base and maps them onto item types chosen
 * by the caller; the constructor takes a new context from the host's registered factory, so each
 * repository instance works on its own context.
 */
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Repositories;
using Obmerio.ZalnoRen.Lite.Translation.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Translation.Domain.Entities;
using Obmerio.EntityFrameworkCore.Generic;


namespace Obmerio.ZalnoRen.Lite.Translation.EntityFrameworkCore.Repositories
{
    public class EfTranslationRepository : ZalnoRenRepository<TranslationEntity, Guid>, ITranslationRepository
    {
        public EfTranslationRepository()
        {
            // The factory is looked up from the host rather than injected, so its registration
            // must exist before this constructor runs.
            var factory = HostManager.GetRequiredService<IGenericDbContextFactory<TranslationsDbContext>>();
            var dbContext = factory.CreateDbContext();
            SetDbContext(dbContext);
        }
        public async Task<List<TItem>> GetTranslationsAsync<TItem>()
            where TItem : ITranslationItem, new()
        {
            var result = await GetAllAsync();
            if (result.TryGetData(out List<TranslationEntity> list))
                return list.Select(s => new TItem
                {
                    Id = s.Id,
                    CultureName = s.CultureName,
                    TranslationKey = s.TranslationKey,
                    TranslationValue = s.TranslationValue
                }).ToList();

            // If the base result carries no list, the caller gets an empty list, not null.
            return [];

        }
    }
}
