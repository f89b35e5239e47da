using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Obmerio.ZalnoRen.Lite.Case.EntityFrameworkCore.Sqlite.Migrations
{
    /// <inheritdoc />
    public partial class Cases_Initial : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(
                name: "CaseDefinitions",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    CaseName = table.Column<string>(type: "TEXT", maxLength: 200, nullable: true),
                    IsActive = table.Column<bool>(type: "INTEGER", nullable: false),
                    Code = table.Column<string>(type: "TEXT", maxLength: 50, nullable: true),
                    InternalId = table.Column<int>(type: "INTEGER", nullable: false),
                    LegacyId = table.Column<string>(type: "char(40)", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CaseDefinitions", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "CaseTransactionGroups",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    GroupName = table.Column<string>(type: "TEXT", maxLength: 250, nullable: true),
                    IsActive = table.Column<bool>(type: "INTEGER", nullable: false),
                    InternalId = table.Column<int>(type: "INTEGER", nullable: false),
                    LegacyId = table.Column<string>(type: "char(40)", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CaseTransactionGroups", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "CaseTransactions",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    TransactionDate = table.Column<DateTime>(type: "TEXT", nullable: true),
                    TransactionType = table.Column<string>(type: "TEXT", maxLength: 10, nullable: true),
                    CaseDefinitionId = table.Column<Guid>(type: "TEXT", nullable: true),
                    CaseTransactionGroupId = table.Column<Guid>(type: "TEXT", nullable: true),
                    CustomerId = table.Column<Guid>(type: "TEXT", nullable: true),
                    DocumentNumber = table.Column<string>(type: "TEXT", maxLength: 255, nullable: true),
                    Debt = table.Column<decimal>(type: "TEXT", precision: 18, scale: 4, nullable: true),
                    Receivable = table.Column<decimal>(type: "TEXT", precision: 18, scale: 4, nullable: true),
                    Remark = table.Column<string>(type: "TEXT", nullable: true),
                    TransferId = table.Column<Guid>(type: "TEXT", nullable: true),
                    ReceiptId = table.Column<string>(type: "TEXT", maxLength: 50, nullable: true),
                    InternalId = table.Column<int>(type: "INTEGER", nullable: false),
                    LegacyId = table.Column<string>(type: "char(40)", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CaseTransactions", x => x.Id);
                });

            migrationBuilder.CreateIndex(
                name: "IX_CaseDefinitions_CaseName",
                table: "CaseDefinitions",
                column: "CaseName",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_CaseDefinitions_Code",
                table: "CaseDefinitions",
                column: "Code",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_CaseDefinitions_InternalId",
                table: "CaseDefinitions",
                column: "InternalId",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_CaseDefinitions_LegacyId",
                table: "CaseDefinitions",
                column: "LegacyId",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_CaseTransactionGroups_GroupName",
                table: "CaseTransactionGroups",
                column: "GroupName",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_CaseTransactionGroups_InternalId",
                table: "CaseTransactionGroups",
                column: "InternalId",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_CaseTransactionGroups_LegacyId",
                table: "CaseTransactionGroups",
                column: "LegacyId",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_CaseTransactions_InternalId",
                table: "CaseTransactions",
                column: "InternalId",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_CaseTransactions_LegacyId",
                table: "CaseTransactions",
                column: "LegacyId",
                unique: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "CaseDefinitions");

            migrationBuilder.DropTable(
                name: "CaseTransactionGroups");

            migrationBuilder.DropTable(
                name: "CaseTransactions");
        }
    }
}
