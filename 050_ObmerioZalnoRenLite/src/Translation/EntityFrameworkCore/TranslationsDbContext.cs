/*
 * Entity Framework context for the translations table; its model setup comes from the
 * ConfigureTranslation extension.
 */
using Obmerio.ZalnoRen.Lite.Translation.Domain.Entities;
using Microsoft.EntityFrameworkCore;

namespace Obmerio.ZalnoRen.Lite.Translation.EntityFrameworkCore;

public class TranslationsDbContext : DbContext
{
    public DbSet<TranslationEntity> Translations { get; set; }

    public TranslationsDbContext(DbContextOptions options)
        : base(options)
    {

    }
    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {

        // The base configuration runs first, so the translation setup is applied on top of it.
        base.OnModelCreating(modelBuilder);

        modelBuilder.ConfigureTranslation();
    }
}
