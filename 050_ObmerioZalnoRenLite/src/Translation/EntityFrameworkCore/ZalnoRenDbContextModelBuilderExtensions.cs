/*
 * Configures the translation entity: first the shared defaults for a Guid key, then a unique
 * composite index.
 */
using Microsoft.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;
using Obmerio.ZalnoRen.Lite.Translation.Domain.Entities;

namespace Obmerio.ZalnoRen.Lite.Translation.EntityFrameworkCore
{
    public static class ZalnoRenDbContextModelBuilderExtensions
    {
        public static void ConfigureTranslation(this ModelBuilder builder)
        {
            builder.Entity<TranslationEntity>(b =>
            {
                b.Defaults<TranslationEntity, Guid>();

                // Allows only one row per culture and key pair; a second row with the same culture
                // and key is rejected by the database.
                b.HasIndex(p => new { p.CultureName, p.TranslationKey }).IsUnique(true);
            });
        }
    }
}
