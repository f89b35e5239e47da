/*
 * Creates the PostgreSQL bank schema and removes it on rollback. Banks, BankBranches and
 * BankAccounts form a chain through foreign keys. BankTransactions and BankTransfers hold their
 * links to accounts, transactions and other records as plain Guid columns the database does not
 * check. Up creates each table before any table that refers to it and adds every index after all
 * tables exist; Down drops in reverse dependency order. Each table has a Guid key, an InternalId
 * that PostgreSQL generates when omitted, and an optional char(40) LegacyId, both unique.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace Obmerio.ZalnoRen.Lite.Bank.EntityFrameworkCore.Migrations.PostgreSql
{
    /// <inheritdoc />
    public partial class Banks_Initial : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Banks is created first because BankBranches names it in a foreign key. Id has no
            // database default, so inserts must supply it; a Code longer than 50 or a Name longer
            // than 255 characters raises an error instead of being cut.
            migrationBuilder.CreateTable(
                name: "Banks",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    Code = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: true),
                    Name = table.Column<string>(type: "character varying(255)", maxLength: 255, nullable: true),
                    Description = table.Column<string>(type: "text", nullable: true),
                    BankStatu = table.Column<string>(type: "character varying(20)", maxLength: 20, nullable: true),
                    CreatedDate = table.Column<DateTime>(type: "timestamp with time zone", nullable: true),
                    UpdatedDate = table.Column<DateTime>(type: "timestamp with time zone", nullable: true),
                    InternalId = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    LegacyId = table.Column<string>(type: "char(40)", nullable: true)
                },
                constraints: table =>
                {
                    // The key covers Id only; Code and Name get their unique indexes further down,
                    // after every table exists.
                    table.PrimaryKey("PK_Banks", x => x.Id);
                });

            // None of the account or document ids here has a foreign key, so a BankAccountId
            // pointing at no account is accepted. The money columns are numeric(18,4): they allow
            // at most 14 digits before the point, and 1234.56789 is stored rounded to 1234.5679.
            // ExchangeRate keeps 6 decimals, so 1.2345678 becomes 1.234568.
            migrationBuilder.CreateTable(
                name: "BankTransactions",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    BankAccountId = table.Column<Guid>(type: "uuid", nullable: true),
                    TransactionNo = table.Column<string>(type: "character varying(100)", maxLength: 100, nullable: true),
                    TransactionTypeCode = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: true),
                    DirectionCode = table.Column<string>(type: "character varying(20)", maxLength: 20, nullable: true),
                    StatusCode = table.Column<string>(type: "character varying(20)", maxLength: 20, nullable: true),
                    TransactionDate = table.Column<DateTime>(type: "timestamp with time zone", nullable: true),
                    ValueDate = table.Column<DateTime>(type: "timestamp with time zone", nullable: true),
                    Amount = table.Column<decimal>(type: "numeric(18,4)", precision: 18, scale: 4, nullable: true),
                    CurrencyType = table.Column<string>(type: "character varying(10)", maxLength: 10, nullable: true),
                    ExchangeRate = table.Column<decimal>(type: "numeric(18,6)", precision: 18, scale: 6, nullable: true),
                    LocalAmount = table.Column<decimal>(type: "numeric(18,4)", precision: 18, scale: 4, nullable: true),
                    GrossAmount = table.Column<decimal>(type: "numeric(18,4)", precision: 18, scale: 4, nullable: true),
                    CommissionAmount = table.Column<decimal>(type: "numeric(18,4)", precision: 18, scale: 4, nullable: true),
                    NetAmount = table.Column<decimal>(type: "numeric(18,4)", precision: 18, scale: 4, nullable: true),
                    CurrentAccountId = table.Column<Guid>(type: "uuid", nullable: true),
                    CashAccountId = table.Column<Guid>(type: "uuid", nullable: true),
                    PosAccountId = table.Column<Guid>(type: "uuid", nullable: true),
                    ValuableDocumentId = table.Column<Guid>(type: "uuid", nullable: true),
                    ReconciliationStatusCode = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: true),
                    ReconciliationDate = table.Column<DateTime>(type: "timestamp with time zone", nullable: true),
                    StatementReferenceNo = table.Column<string>(type: "character varying(100)", maxLength: 100, nullable: true),
                    Description = table.Column<string>(type: "text", nullable: true),
                    RelatedEntityType = table.Column<string>(type: "character varying(100)", maxLength: 100, nullable: true),
                    RelatedEntityId = table.Column<Guid>(type: "uuid", nullable: true),
                    CancelReason = table.Column<string>(type: "text", nullable: true),
                    CreatedByUserId = table.Column<Guid>(type: "uuid", nullable: true),
                    CreatedDate = table.Column<DateTime>(type: "timestamp with time zone", nullable: true),
                    UpdatedDate = table.Column<DateTime>(type: "timestamp with time zone", nullable: true),
                    InternalId = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    LegacyId = table.Column<string>(type: "char(40)", nullable: true)
                },
                constraints: table =>
                {
                    // The key on Id is the only constraint on this table; its uniqueness rules
                    // come from the indexes on InternalId, LegacyId and TransactionNo.
                    table.PrimaryKey("PK_BankTransactions", x => x.Id);
                });

            // As in BankTransactions, the source and target account and transaction ids carry no
            // foreign keys; the table has a CreatedDate but no UpdatedDate.
            migrationBuilder.CreateTable(
                name: "BankTransfers",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    TransferNo = table.Column<string>(type: "character varying(100)", maxLength: 100, nullable: true),
                    SourceBankAccountId = table.Column<Guid>(type: "uuid", nullable: true),
                    TargetBankAccountId = table.Column<Guid>(type: "uuid", nullable: true),
                    SourceTransactionId = table.Column<Guid>(type: "uuid", nullable: true),
                    TargetTransactionId = table.Column<Guid>(type: "uuid", nullable: true),
                    TransferDate = table.Column<DateTime>(type: "timestamp with time zone", nullable: true),
                    Amount = table.Column<decimal>(type: "numeric(18,4)", precision: 18, scale: 4, nullable: true),
                    CurrencyType = table.Column<string>(type: "character varying(10)", maxLength: 10, nullable: true),
                    ExchangeRate = table.Column<decimal>(type: "numeric(18,6)", precision: 18, scale: 6, nullable: true),
                    Description = table.Column<string>(type: "text", nullable: true),
                    StatusCode = table.Column<string>(type: "character varying(20)", maxLength: 20, nullable: true),
                    CancelReason = table.Column<string>(type: "text", nullable: true),
                    CreatedByUserId = table.Column<Guid>(type: "uuid", nullable: true),
                    CreatedDate = table.Column<DateTime>(type: "timestamp with time zone", nullable: true),
                    InternalId = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    LegacyId = table.Column<string>(type: "char(40)", nullable: true)
                },
                constraints: table =>
                {
                    // Only the key is declared here; TransferNo, InternalId and LegacyId get
                    // unique indexes below.
                    table.PrimaryKey("PK_BankTransfers", x => x.Id);
                });

            // BankBranches comes after Banks, whose Id its BankId references, and before
            // BankAccounts, which references it in turn.
            migrationBuilder.CreateTable(
                name: "BankBranches",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    BankId = table.Column<Guid>(type: "uuid", nullable: true),
                    Code = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: true),
                    Name = table.Column<string>(type: "character varying(255)", maxLength: 255, nullable: true),
                    SwiftCode = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: true),
                    Phone = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: true),
                    Address = table.Column<string>(type: "text", nullable: true),
                    Description = table.Column<string>(type: "text", nullable: true),
                    BankBranchStatu = table.Column<string>(type: "character varying(20)", maxLength: 20, nullable: true),
                    CreatedDate = table.Column<DateTime>(type: "timestamp with time zone", nullable: true),
                    UpdatedDate = table.Column<DateTime>(type: "timestamp with time zone", nullable: true),
                    InternalId = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    LegacyId = table.Column<string>(type: "char(40)", nullable: true)
                },
                constraints: table =>
                {
                    // BankAccounts can refer to branch ids only because this key makes them
                    // unique.
                    table.PrimaryKey("PK_BankBranches", x => x.Id);
                    // Cascade deletes a bank's branches along with the bank. A branch that still
                    // has accounts blocks this, because the BankAccounts key refuses its removal,
                    // so the whole delete of the bank fails. A branch with a null BankId belongs
                    // to no bank and is never removed this way.
                    table.ForeignKey(
                        name: "FK_BankBranches_Banks_BankId",
                        column: x => x.BankId,
                        principalTable: "Banks",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // BankAccounts is created last because its foreign key names BankBranches. BankId is a
            // plain column here, so the database does not check it against Banks or remove
            // accounts when a bank goes.
            migrationBuilder.CreateTable(
                name: "BankAccounts",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    BankId = table.Column<Guid>(type: "uuid", nullable: true),
                    BankBranchId = table.Column<Guid>(type: "uuid", nullable: true),
                    AccountCode = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: true),
                    AccountName = table.Column<string>(type: "character varying(255)", maxLength: 255, nullable: true),
                    AccountTypeCode = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: true),
                    CurrencyType = table.Column<string>(type: "character varying(10)", maxLength: 10, nullable: true),
                    IBAN = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: true),
                    AccountNo = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: true),
                    OpeningBalance = table.Column<decimal>(type: "numeric(18,4)", precision: 18, scale: 4, nullable: true),
                    OpeningBalanceDate = table.Column<DateTime>(type: "timestamp with time zone", nullable: true),
                    BankAccountStatu = table.Column<string>(type: "character varying(20)", maxLength: 20, nullable: true),
                    Description = table.Column<string>(type: "text", nullable: true),
                    CreatedDate = table.Column<DateTime>(type: "timestamp with time zone", nullable: true),
                    UpdatedDate = table.Column<DateTime>(type: "timestamp with time zone", nullable: true),
                    InternalId = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    LegacyId = table.Column<string>(type: "char(40)", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_BankAccounts", x => x.Id);
                    // No onDelete is given, so the migration builder's default NoAction applies:
                    // deleting a branch that still has accounts fails. A null BankBranchId is
                    // allowed and leaves the account unlinked.
                    table.ForeignKey(
                        name: "FK_BankAccounts_BankBranches_BankBranchId",
                        column: x => x.BankBranchId,
                        principalTable: "BankBranches",
                        principalColumn: "Id");
                });

            // A repeated non-null AccountCode is refused; any number of accounts may leave it
            // null, as PostgreSQL keeps NULLs distinct in unique indexes.
            migrationBuilder.CreateIndex(
                name: "IX_BankAccounts_AccountCode",
                table: "BankAccounts",
                column: "AccountCode",
                unique: true);

            // A non-unique index on the foreign key column; it serves lookups of a branch's
            // accounts, including the check made when a branch is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_BankAccounts_BankBranchId",
                table: "BankAccounts",
                column: "BankBranchId");

            // IBAN values are compared exactly, so the same number written with and without spaces
            // counts as two values, and both are accepted.
            migrationBuilder.CreateIndex(
                name: "IX_BankAccounts_IBAN",
                table: "BankAccounts",
                column: "IBAN",
                unique: true);

            // InternalId is generated by default, but an explicit value does not advance the
            // sequence, so a hand-inserted 7 makes the later generated 7 fail here.
            migrationBuilder.CreateIndex(
                name: "IX_BankAccounts_InternalId",
                table: "BankAccounts",
                column: "InternalId",
                unique: true);

            // char(40) blank-pads shorter LegacyIds, and trailing blanks are ignored when values
            // are compared, so "A" and "A " collide.
            migrationBuilder.CreateIndex(
                name: "IX_BankAccounts_LegacyId",
                table: "BankAccounts",
                column: "LegacyId",
                unique: true);

            // Uniqueness is per bank: code "001" may appear under two different banks but only
            // once under the same bank.
            migrationBuilder.CreateIndex(
                name: "IX_BankBranches_BankId_Code",
                table: "BankBranches",
                columns: new[] { "BankId", "Code" },
                unique: true);

            // The same holds for Name, and since PostgreSQL keeps NULLs distinct, branches with a
            // null BankId never conflict on Code or Name.
            migrationBuilder.CreateIndex(
                name: "IX_BankBranches_BankId_Name",
                table: "BankBranches",
                columns: new[] { "BankId", "Name" },
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_BankBranches_InternalId",
                table: "BankBranches",
                column: "InternalId",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_BankBranches_LegacyId",
                table: "BankBranches",
                column: "LegacyId",
                unique: true);

            // Bank codes are unique across all banks; like the other single-column indexes here,
            // this one allows any number of NULLs.
            migrationBuilder.CreateIndex(
                name: "IX_Banks_Code",
                table: "Banks",
                column: "Code",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_Banks_InternalId",
                table: "Banks",
                column: "InternalId",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_Banks_LegacyId",
                table: "Banks",
                column: "LegacyId",
                unique: true);

            // Two banks may not share a name, and the match is exact, so "North" and "north" are
            // both accepted.
            migrationBuilder.CreateIndex(
                name: "IX_Banks_Name",
                table: "Banks",
                column: "Name",
                unique: true);

            // BankTransactions gets three unique indexes, on InternalId, LegacyId and
            // TransactionNo, so an insert can fail on any of them.
            migrationBuilder.CreateIndex(
                name: "IX_BankTransactions_InternalId",
                table: "BankTransactions",
                column: "InternalId",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_BankTransactions_LegacyId",
                table: "BankTransactions",
                column: "LegacyId",
                unique: true);

            // A transaction number can be used once; transactions without a number do not collide.
            migrationBuilder.CreateIndex(
                name: "IX_BankTransactions_TransactionNo",
                table: "BankTransactions",
                column: "TransactionNo",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_BankTransfers_InternalId",
                table: "BankTransfers",
                column: "InternalId",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_BankTransfers_LegacyId",
                table: "BankTransfers",
                column: "LegacyId",
                unique: true);

            // Transfer numbers follow the same rule. The check is separate from TransactionNo, so
            // a transfer and a transaction may carry the same number.
            migrationBuilder.CreateIndex(
                name: "IX_BankTransfers_TransferNo",
                table: "BankTransfers",
                column: "TransferNo",
                unique: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // BankAccounts is dropped first because its foreign key refers to BankBranches;
            // dropping the branches before it would fail.
            migrationBuilder.DropTable(
                name: "BankAccounts");

            // Neither BankTransactions nor BankTransfers takes part in a foreign key, so their
            // place in this sequence does not matter.
            migrationBuilder.DropTable(
                name: "BankTransactions");

            migrationBuilder.DropTable(
                name: "BankTransfers");

            // BankBranches must go before Banks, the table its cascading key refers to.
            migrationBuilder.DropTable(
                name: "BankBranches");

            // Banks is dropped last, once nothing refers to it.
            migrationBuilder.DropTable(
                name: "Banks");
        }
    }
}
