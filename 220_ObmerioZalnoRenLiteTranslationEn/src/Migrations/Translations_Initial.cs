/*
 * Creates the PostgreSQL Translations table on Up and drops it on Down; the table holds one text
 * value per translation key and culture, keyed by a uuid.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace Obmerio.ZalnoRen.Lite.Translation.EntityFrameworkCore.PostgreSql.Migrations
{
    /// <inheritdoc />
    public partial class Translations_Initial : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // InternalId is an identity column by default, so PostgreSQL fills it when an insert
            // leaves it out but still accepts a given value.
            migrationBuilder.CreateTable(
                name: "Translations",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    CultureName = table.Column<string>(type: "character varying(20)", maxLength: 20, nullable: true),
                    TranslationKey = table.Column<string>(type: "character varying(512)", maxLength: 512, nullable: true),
                    TranslationValue = table.Column<string>(type: "character varying(2048)", maxLength: 2048, nullable: true),
                    InternalId = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    LegacyId = table.Column<string>(type: "char(40)", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Translations", x => x.Id);
                });

            // This unique pair keeps one value per key and culture; by default PostgreSQL treats
            // nulls as distinct here, so rows with a null CultureName or TranslationKey never
            // clash.
            migrationBuilder.CreateIndex(
                name: "IX_Translations_CultureName_TranslationKey",
                table: "Translations",
                columns: new[] { "CultureName", "TranslationKey" },
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_Translations_InternalId",
                table: "Translations",
                column: "InternalId",
                unique: true);

            // LegacyId is nullable, so any number of rows may lack it; only set values must
            // differ.
            migrationBuilder.CreateIndex(
                name: "IX_Translations_LegacyId",
                table: "Translations",
                column: "LegacyId",
                unique: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table removes its indexes and all stored translations with it.
            migrationBuilder.DropTable(
                name: "Translations");
        }
    }
}
