/*
 * Creates the PostgreSQL Contacts table and its two unique indexes, and removes them on rollback.
 * Up has to create the table before the indexes, because each index names the table. Down only
 * drops the table, which takes its key and indexes with it. Id is the primary key, while
 * InternalId is a separate integer that the database can generate.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace Obmerio.ZalnoRen.Lite.Contact.EntityFrameworkCore.PostgreSql.Migrations
{
    /// <inheritdoc />
    public partial class Contacts_Initial : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The string columns are unbounded text and all nullable. InternalId is an identity by
            // default, so an insert that leaves it out gets the next number from the database.
            migrationBuilder.CreateTable(
                name: "Contacts",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    FullName = table.Column<string>(type: "text", nullable: true),
                    CompanyName = table.Column<string>(type: "text", nullable: true),
                    Phone = table.Column<string>(type: "text", nullable: true),
                    Mobile = table.Column<string>(type: "text", nullable: true),
                    EmailAddress = table.Column<string>(type: "text", nullable: true),
                    WebAddress = table.Column<string>(type: "text", nullable: true),
                    Remark = table.Column<string>(type: "text", nullable: true),
                    InternalId = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    LegacyId = table.Column<string>(type: "char(40)", nullable: true)
                },
                constraints: table =>
                {
                    // The primary key is the Guid Id, not InternalId.
                    table.PrimaryKey("PK_Contacts", x => x.Id);
                });

            // No two rows may share an InternalId, even when a value is written explicitly rather
            // than generated.
            migrationBuilder.CreateIndex(
                name: "IX_Contacts_InternalId",
                table: "Contacts",
                column: "InternalId",
                unique: true);

            // PostgreSQL treats NULLs as distinct in a unique index, so any number of rows may
            // lack a LegacyId, but a given non-null value may appear only once.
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
