/*
 * Creates the PostgreSQL Notes table on Up and drops it with its data on Down; each note is a
 * free-text remark keyed by a uuid.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace Obmerio.ZalnoRen.Lite.Note.EntityFrameworkCore.PostgreSql.Migrations
{
    /// <inheritdoc />
    public partial class Notes_Initial : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Remark is unbounded text; InternalId is an identity by default, filled by PostgreSQL
            // when an insert omits it.
            migrationBuilder.CreateTable(
                name: "Notes",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    Remark = table.Column<string>(type: "text", nullable: true),
                    InternalId = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    LegacyId = table.Column<string>(type: "char(40)", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Notes", x => x.Id);
                });

            // Unique, so an explicit InternalId equal to one already generated makes the insert
            // fail.
            migrationBuilder.CreateIndex(
                name: "IX_Notes_InternalId",
                table: "Notes",
                column: "InternalId",
                unique: true);

            // Nullable and unique: many notes may lack a LegacyId, but set values must differ.
            migrationBuilder.CreateIndex(
                name: "IX_Notes_LegacyId",
                table: "Notes",
                column: "LegacyId",
                unique: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "Notes");
        }
    }
}
