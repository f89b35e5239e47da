/*
 * Records the EF Core model of the Translations table as the tooling last saw it. When the next
 * migration is added, the current SqliteTranslationsDbContext model is compared against this
 * snapshot. It must match the target model of the newest migration, because any edit here without
 * a matching migration shows up as a change in the next generated migration.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Obmerio.ZalnoRen.Lite.Translation.EntityFrameworkCore.Sqlite;

#nullable disable

namespace Obmerio.ZalnoRen.Lite.Translation.EntityFrameworkCore.Sqlite.Migrations
{
    [DbContext(typeof(SqliteTranslationsDbContext))]
    partial class SqliteTranslationsDbContextModelSnapshot : ModelSnapshot
    {
        protected override void BuildModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder.HasAnnotation("ProductVersion", "10.0.7");

            modelBuilder.Entity("Obmerio.ZalnoRen.Lite.Translation.Domain.Entities.TranslationEntity", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    b.Property<string>("CultureName")
                        .HasMaxLength(20)
                        .HasColumnType("TEXT");

                    // InternalId is generated on add and has its own unique index, but it is not
                    // the key; Id is.
                    b.Property<int>("InternalId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<string>("LegacyId")
                        .HasColumnType("char(40)");

                    b.Property<string>("TranslationKey")
                        .HasMaxLength(512)
                        .HasColumnType("TEXT");

                    b.Property<string>("TranslationValue")
                        .HasMaxLength(2048)
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.HasIndex("InternalId")
                        .IsUnique();

                    // SQLite treats NULLs as distinct in a unique index, so any number of rows may
                    // leave LegacyId null, while each non-null value may appear once.
                    b.HasIndex("LegacyId")
                        .IsUnique();

                    b.HasIndex("CultureName", "TranslationKey")
                        .IsUnique();

                    b.ToTable("Translations");
                });
#pragma warning restore 612, 618
        }
    }
}
