/*
 * Creates the initial SQL Server schema for cases: definitions, transaction groups and
 * transactions. Each table has a Guid primary key, plus an identity InternalId and an optional
 * char(40) LegacyId. Both of these have unique indexes. Up creates the three tables first and then
 * every index. Down drops the tables, which also removes their indexes. No foreign keys link the
 * tables, so neither method depends on table order.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Obmerio.ZalnoRen.Lite.Case.EntityFrameworkCore.SqlServer.Migrations
{
    /// <inheritdoc />
    public partial class Cases_Initial : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // InternalId uses identity seed 1, step 1: the first row gets 1, the next 2, and so
            // on. Inserts leave this column to SQL Server, so they do not supply it.
            migrationBuilder.CreateTable(
                name: "CaseDefinitions",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CaseName = table.Column<string>(type: "nvarchar(200)", maxLength: 200, nullable: true),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    Code = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: true),
                    InternalId = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    LegacyId = table.Column<string>(type: "char(40)", nullable: true)
                },
                constraints: table =>
                {
                    // The Guid Id is the only primary key. InternalId gets its own unique index
                    // further down instead.
                    table.PrimaryKey("PK_CaseDefinitions", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "CaseTransactionGroups",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    GroupName = table.Column<string>(type: "nvarchar(250)", maxLength: 250, nullable: true),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    InternalId = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    LegacyId = table.Column<string>(type: "char(40)", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CaseTransactionGroups", x => x.Id);
                });

            // CaseDefinitionId, CaseTransactionGroupId, CustomerId and TransferId are plain
            // nullable Guid columns. No constraint or index ties them to another table here. Debt
            // and Receivable are decimal(18,4): up to 14 digits before the point and 4 after, for
            // example 12345678901234.5678.
            migrationBuilder.CreateTable(
                name: "CaseTransactions",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    TransactionDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                    TransactionType = table.Column<string>(type: "nvarchar(10)", maxLength: 10, nullable: true),
                    CaseDefinitionId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CaseTransactionGroupId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CustomerId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DocumentNumber = table.Column<string>(type: "nvarchar(255)", maxLength: 255, nullable: true),
                    Debt = table.Column<decimal>(type: "decimal(18,4)", precision: 18, scale: 4, nullable: true),
                    Receivable = table.Column<decimal>(type: "decimal(18,4)", precision: 18, scale: 4, nullable: true),
                    Remark = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    TransferId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ReceiptId = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: true),
                    InternalId = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    LegacyId = table.Column<string>(type: "char(40)", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CaseTransactions", x => x.Id);
                });

            // A unique index with an IS NOT NULL filter lets any number of rows leave CaseName
            // empty. Two non-null rows with the same name are rejected. An unfiltered unique index
            // in SQL Server would allow only one NULL row.
            migrationBuilder.CreateIndex(
                name: "IX_CaseDefinitions_CaseName",
                table: "CaseDefinitions",
                column: "CaseName",
                unique: true,
                filter: "[CaseName] IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_CaseDefinitions_Code",
                table: "CaseDefinitions",
                column: "Code",
                unique: true,
                filter: "[Code] IS NOT NULL");

            // InternalId is never null, so its unique index needs no filter, unlike the optional
            // columns.
            migrationBuilder.CreateIndex(
                name: "IX_CaseDefinitions_InternalId",
                table: "CaseDefinitions",
                column: "InternalId",
                unique: true);

            // The same filtered-unique rule applies to LegacyId in all three tables: it may be
            // missing on many rows, but a non-null value may appear only once per table.
            migrationBuilder.CreateIndex(
                name: "IX_CaseDefinitions_LegacyId",
                table: "CaseDefinitions",
                column: "LegacyId",
                unique: true,
                filter: "[LegacyId] IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_CaseTransactionGroups_GroupName",
                table: "CaseTransactionGroups",
                column: "GroupName",
                unique: true,
                filter: "[GroupName] IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_CaseTransactionGroups_InternalId",
                table: "CaseTransactionGroups",
                column: "InternalId",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_CaseTransactionGroups_LegacyId",
                table: "CaseTransactionGroups",
                column: "LegacyId",
                unique: true,
                filter: "[LegacyId] IS NOT NULL");

            // CaseTransactions gets uniqueness only on InternalId and LegacyId. DocumentNumber and
            // ReceiptId have no index, so duplicates of those are allowed.
            migrationBuilder.CreateIndex(
                name: "IX_CaseTransactions_InternalId",
                table: "CaseTransactions",
                column: "InternalId",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_CaseTransactions_LegacyId",
                table: "CaseTransactions",
                column: "LegacyId",
                unique: true,
                filter: "[LegacyId] IS NOT NULL");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping a table also drops its indexes, so Down needs no DropIndex calls. Because
            // no foreign keys exist, the tables can be dropped in this order.
            migrationBuilder.DropTable(
                name: "CaseDefinitions");

            migrationBuilder.DropTable(
                name: "CaseTransactionGroups");

            migrationBuilder.DropTable(
                name: "CaseTransactions");
        }
    }
}
