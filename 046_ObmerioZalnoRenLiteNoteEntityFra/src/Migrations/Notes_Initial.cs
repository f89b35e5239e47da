/*
 * Creates and drops the Notes table for the initial migration: Up builds the table with a Guid key
 * and two unique indexes, and Down removes it.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Obmerio.ZalnoRen.Lite.Note.EntityFrameworkCore.Sqlite.Migrations
{
    /// <inheritdoc />
    public partial class Notes_Initial : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // InternalId is a non-null INTEGER column but not the key; the key is Id, stored as
            // TEXT.
            migrationBuilder.CreateTable(
                name: "Notes",
                columns: table => new
                {
                    InternalId = table.Column<int>(type: "INTEGER", nullable: false),
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    Remark = table.Column<string>(type: "TEXT", nullable: true),
                    LegacyId = table.Column<string>(type: "char(40)", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Notes", x => x.Id);
                });

            // SQLite treats NULLs as distinct in a unique index, so many rows may leave LegacyId
            // null while non-null values must all differ.
            migrationBuilder.CreateIndex(
                name: "IX_Notes_LegacyId",
                table: "Notes",
                column: "LegacyId",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_Notes_InternalId",
                table: "Notes",
                column: "InternalId",
                unique: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also drops both of its indexes, so Down needs no separate
            // DropIndex calls.
            migrationBuilder.DropTable(
                name: "Notes");
        }
    }
}
