/*
 * Creates the SQLite Contacts table and its unique indexes, and drops the table on rollback. The
 * columns match the other providers' Contacts tables, but Guids and strings are stored as TEXT.
 * The database generates no value for InternalId here, unlike the PostgreSQL and SQL Server
 * versions. Up creates the table before the indexes that name it.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Obmerio.ZalnoRen.Lite.Contact.EntityFrameworkCore.Sqlite.Migrations
{
    /// <inheritdoc />
    public partial class Contacts_Initial : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // InternalId is NOT NULL with no generation strategy, so whatever value the
            // application writes must keep the unique index satisfied.
            migrationBuilder.CreateTable(
                name: "Contacts",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    FullName = table.Column<string>(type: "TEXT", nullable: true),
                    CompanyName = table.Column<string>(type: "TEXT", nullable: true),
                    Phone = table.Column<string>(type: "TEXT", nullable: true),
                    Mobile = table.Column<string>(type: "TEXT", nullable: true),
                    EmailAddress = table.Column<string>(type: "TEXT", nullable: true),
                    WebAddress = table.Column<string>(type: "TEXT", nullable: true),
                    Remark = table.Column<string>(type: "TEXT", nullable: true),
                    InternalId = table.Column<int>(type: "INTEGER", nullable: false),
                    LegacyId = table.Column<string>(type: "char(40)", nullable: true)
                },
                constraints: table =>
                {
                    // The Guid Id stored as TEXT is the primary key.
                    table.PrimaryKey("PK_Contacts", x => x.Id);
                });

            // A second row with an InternalId already in use is rejected.
            migrationBuilder.CreateIndex(
                name: "IX_Contacts_InternalId",
                table: "Contacts",
                column: "InternalId",
                unique: true);

            // No filter is needed here, because SQLite counts NULLs as distinct in a unique index,
            // so many rows may have no LegacyId.
            migrationBuilder.CreateIndex(
                name: "IX_Contacts_LegacyId",
                table: "Contacts",
                column: "LegacyId",
                unique: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also drops its key and both indexes.
            migrationBuilder.DropTable(
                name: "Contacts");
        }
    }
}
