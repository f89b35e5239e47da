/*
 * Creates and drops the Translations table for the SQL Server translations context. Up builds the
 * table with a Guid primary key, nullable text columns and an InternalId IDENTITY column that
 * starts at 1 and steps by 1, then adds three unique indexes. Down removes the table together with
 * its indexes. BuildTargetModel restates the model as it stood after this migration, and here it
 * matches the snapshot.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
#nullable disable

namespace Obmerio.ZalnoRen.Lite.Translation.EntityFrameworkCore.SqlServer.Migrations
{
    /// <summary>
    /// These attributes bind the migration to the SQL Server context and give it the identifier
    /// under which EF Core records it in the migrations history.
    /// </summary>
    [DbContext(typeof(SqlServerTranslationsDbContext))]
    [Migration("20260831101507_Translations_Initial")]
    public class Translations_Initial : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Id has no database default, so EF Core generates the Guid before insert. Only
            // InternalId is filled by the server: the first row gets 1, the next 2, and so on.
            migrationBuilder.CreateTable(
                name: "Translations",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CultureName = table.Column<string>(type: "nvarchar(20)", maxLength: 20, nullable: true),
                    TranslationKey = table.Column<string>(type: "nvarchar(512)", maxLength: 512, nullable: true),
                    TranslationValue = table.Column<string>(type: "nvarchar(2048)", maxLength: 2048, nullable: true),
                    LegacyId = table.Column<string>(type: "char(40)", nullable: true),
                    InternalId = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1")
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Translations", x => x.Id);
                });

            // Rows with a null culture or key are left out of this index, so duplicates are
            // allowed among them, while a pair such as a culture and key "Save" may appear only
            // once; the same key under another culture is a different pair.
            migrationBuilder.CreateIndex(
                name: "IX_Translations_CultureName_TranslationKey",
                table: "Translations",
                columns: new[] { "CultureName", "TranslationKey" },
                unique: true,
                filter: "[CultureName] IS NOT NULL AND [TranslationKey] IS NOT NULL");

            // Same filtered pattern, so many rows may lack a LegacyId but no two may share one.
            migrationBuilder.CreateIndex(
                name: "IX_Translations_LegacyId",
                table: "Translations",
                column: "LegacyId",
                unique: true,
                filter: "[LegacyId] IS NOT NULL");

            // No filter is needed here because InternalId is non-nullable and always assigned by
            // the server.
            migrationBuilder.CreateIndex(
                name: "IX_Translations_InternalId",
                table: "Translations",
                column: "InternalId",
                unique: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also drops its primary key and indexes, so they need no separate
            // steps.
            migrationBuilder.DropTable(
                name: "Translations");
        }

        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder.HasAnnotation("ProductVersion", "10.0.7")
                            .HasAnnotation("Relational:MaxIdentifierLength", 128);

            SqlServerModelBuilderExtensions.UseIdentityColumns(modelBuilder);

            modelBuilder.Entity("Obmerio.ZalnoRen.Lite.Translation.Domain.Entities.TranslationEntity", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uniqueidentifier");

                    b.Property<string>("CultureName")
                        .HasMaxLength(20)
                        .HasColumnType("nvarchar(20)");

                    // ValueGeneratedOnAdd combined with UseIdentityColumn is what yields the
                    // SqlServer:Identity annotation that Up applies to this column.
                    b.Property<int>("InternalId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("InternalId"));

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

                    b.HasIndex("LegacyId")
                        .IsUnique()
                        .HasFilter("[LegacyId] IS NOT NULL");

                    b.HasIndex("CultureName", "TranslationKey")
                        .IsUnique()
                        .HasFilter("[CultureName] IS NOT NULL AND [TranslationKey] IS NOT NULL");

                    b.ToTable("Translations");
                });
#pragma warning restore 612, 618
        }
    }
}
