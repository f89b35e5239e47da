/*
 * Creates the SQLite Translations table with a Guid primary key and three unique indexes, and
 * drops it again on rollback. EF Core's migrator runs Up or Down and records the migration id in
 * its history table, so Up runs once per database. BuildTargetModel describes the model after Up
 * and matches the context snapshot. The schema calls and that model must describe the same table,
 * because the tooling compares against the model, not against the table itself.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Obmerio.ZalnoRen.Lite.Translation.EntityFrameworkCore.Sqlite;

#nullable disable

namespace Obmerio.ZalnoRen.Lite.Translation.EntityFrameworkCore.Sqlite.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(SqliteTranslationsDbContext))]
    [Migration("20260831101502_Translations_Initial")]
    public class Translations_Initial : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(
                name: "Translations",
                columns: table => new
                {
                    InternalId = table.Column<int>(type: "INTEGER", nullable: false),
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    CultureName = table.Column<string>(type: "TEXT", maxLength: 20, nullable: true),
                    TranslationKey = table.Column<string>(type: "TEXT", maxLength: 512, nullable: true),
                    TranslationValue = table.Column<string>(type: "TEXT", maxLength: 2048, nullable: true),
                    LegacyId = table.Column<string>(type: "char(40)", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Translations", x => x.Id);
                });

            // NULLs never compare equal in a SQLite unique index, so rows with a null culture or a
            // null key do not clash. Two rows with both columns non-null must differ in at least
            // one of them.
            migrationBuilder.CreateIndex(
                name: "IX_Translations_CultureName_TranslationKey",
                table: "Translations",
                columns: new[] { "CultureName", "TranslationKey" },
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_Translations_LegacyId",
                table: "Translations",
                column: "LegacyId",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_Translations_InternalId",
                table: "Translations",
                column: "InternalId",
                unique: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also drops its three indexes, so no DropIndex calls are needed,
            // and all rows are lost.
            migrationBuilder.DropTable(
                name: "Translations");
        }

        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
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
