/*
 * Creates the SQL Server Contacts table with unique indexes on InternalId and LegacyId, and drops
 * it on rollback. The columns match the other providers' Contacts tables but use SQL Server types,
 * with unbounded nvarchar for the strings. InternalId is an identity column, so the database
 * numbers rows itself. The LegacyId index is filtered so that rows without a legacy id do not
 * collide.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Obmerio.ZalnoRen.Lite.Contact.EntityFrameworkCore.SqlServer.Migrations
{
    /// <inheritdoc />
    public partial class Contacts_Initial : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The identity seed and step are both 1, so the first inserted row gets InternalId 1
            // and the next gets 2.
            migrationBuilder.CreateTable(
                name: "Contacts",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    FullName = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    CompanyName = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    Phone = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    Mobile = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    EmailAddress = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    WebAddress = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    Remark = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    InternalId = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    LegacyId = table.Column<string>(type: "char(40)", nullable: true)
                },
                constraints: table =>
                {
                    // The Guid Id is the primary key, so InternalId serves only as a second,
                    // unique number.
                    table.PrimaryKey("PK_Contacts", x => x.Id);
                });

            // Unique, so two rows never share an InternalId.
            migrationBuilder.CreateIndex(
                name: "IX_Contacts_InternalId",
                table: "Contacts",
                column: "InternalId",
                unique: true);

            // SQL Server treats NULLs as equal in a unique index, so without this filter only one
            // contact could lack a LegacyId. With the filter, any number of NULL rows are allowed,
            // while each non-null value may appear only once.
            migrationBuilder.CreateIndex(
                name: "IX_Contacts_LegacyId",
                table: "Contacts",
                column: "LegacyId",
                unique: true,
                filter: "[LegacyId] IS NOT NULL");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also removes its key and both indexes.
            migrationBuilder.DropTable(
                name: "Contacts");
        }
    }
}
