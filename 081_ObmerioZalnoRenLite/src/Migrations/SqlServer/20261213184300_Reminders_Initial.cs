/*
 * Creates the SQL Server Reminders table with two unique indexes and drops it on rollback; beyond
 * column types, the identity setting and the LegacyId filter set it apart from the other
 * providers' forms.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Obmerio.ZalnoRen.Lite.Reminder.EntityFrameworkCore.SqlServer.Migrations
{
    /// <inheritdoc />
    public partial class Reminders_Initial : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The nvarchar(20) columns refuse a longer string with a truncation error rather than
            // storing a cut value.
            migrationBuilder.CreateTable(
                name: "Reminders",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Remark = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    TransactionId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    OrderNumber = table.Column<int>(type: "int", nullable: true),
                    Province = table.Column<string>(type: "nvarchar(20)", maxLength: 20, nullable: true),
                    District = table.Column<string>(type: "nvarchar(20)", maxLength: 20, nullable: true),
                    Village = table.Column<string>(type: "nvarchar(20)", maxLength: 20, nullable: true),
                    Neighbourhood = table.Column<string>(type: "nvarchar(20)", maxLength: 20, nullable: true),
                    RemindingDate = table.Column<DateTime>(type: "datetime2", nullable: false),
                    InternalId = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    LegacyId = table.Column<string>(type: "char(40)", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Reminders", x => x.Id);
                });

            // Identity "1, 1" starts InternalId at 1 and steps by 1, so the first three inserted
            // rows get 1, 2 and 3; a number taken by a failed insert is not handed out again.
            migrationBuilder.CreateIndex(
                name: "IX_Reminders_InternalId",
                table: "Reminders",
                column: "InternalId",
                unique: true);

            // SQL Server treats NULLs as equal in a unique index, so without this filter a second
            // reminder with no LegacyId would be refused; the filter leaves NULL rows out of the
            // index.
            migrationBuilder.CreateIndex(
                name: "IX_Reminders_LegacyId",
                table: "Reminders",
                column: "LegacyId",
                unique: true,
                filter: "[LegacyId] IS NOT NULL");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "Reminders");
        }
    }
}
