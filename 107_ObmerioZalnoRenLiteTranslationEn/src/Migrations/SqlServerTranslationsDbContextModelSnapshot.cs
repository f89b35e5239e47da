/*
 * Records the EF Core model that the SQL Server translations context was last migrated to, so the
 * migrations tooling can compare the current model against it when a new migration is added.
 * BuildModel maps one entity to the Translations table with a Guid key, an IDENTITY int column and
 * three unique indexes, two of them filtered on non-null values.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace Obmerio.ZalnoRen.Lite.Translation.EntityFrameworkCore.SqlServer.Migrations
{
    [DbContext(typeof(SqlServerTranslationsDbContext))]
    partial class SqlServerTranslationsDbContextModelSnapshot : ModelSnapshot
    {
        protected override void BuildModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder.HasAnnotation("ProductVersion", "10.0.7")
                            .HasAnnotation("Relational:MaxIdentifierLength", 128);

            // Makes integer properties default to SQL Server IDENTITY generation; InternalId also
            // opts in explicitly below.
            SqlServerModelBuilderExtensions.UseIdentityColumns(modelBuilder);

            modelBuilder.Entity("Obmerio.ZalnoRen.Lite.Translation.Domain.Entities.TranslationEntity", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uniqueidentifier");

                    b.Property<string>("CultureName")
                        .HasMaxLength(20)
                        .HasColumnType("nvarchar(20)");

                    // InternalId is not the key but is still server-generated through IDENTITY,
                    // and the unique index below keeps each value distinct.
                    b.Property<int>("InternalId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("InternalId"));

                    // char(40) is fixed length, so SQL Server pads shorter values with trailing
                    // spaces when it stores them.
                    b.Property<string>("LegacyId")
                        .HasColumnType("char(40)");

                    b.Property<string>("TranslationKey")
                        .HasMaxLength(512)
                        .HasColumnType("nvarchar(512)");

                    b.Property<string>("TranslationValue")
                        .HasMaxLength(2048)
                        .HasColumnType("nvarchar(2048)");

                    b.HasKey("Id");

                    b.HasIndex("InternalId")
                        .IsUnique();

                    // The filter lets any number of rows have a null LegacyId, while each non-null
                    // value may appear only once.
                    b.HasIndex("LegacyId")
                        .IsUnique()
                        .HasFilter("[LegacyId] IS NOT NULL");

                    // Uniqueness covers the culture and key pair, so one key may exist once per
                    // culture; rows where either part is null are not indexed.
                    b.HasIndex("CultureName", "TranslationKey")
                        .IsUnique()
                        .HasFilter("[CultureName] IS NOT NULL AND [TranslationKey] IS NOT NULL");

                    b.ToTable("Translations");
                });
#pragma warning restore 612, 618
        }
    }
}
