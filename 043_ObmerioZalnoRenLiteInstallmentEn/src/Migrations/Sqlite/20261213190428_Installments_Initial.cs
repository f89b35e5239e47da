/*
 * Creates the six SQLite tables of the installment schema (plans, rules, promissory note
 * parameters, installments, rule options and case-transaction links) with their keys, cascades and
 * indexes, and Down drops them again. Up builds each parent table before any table whose foreign
 * key points at it, then adds every index once all tables exist. Deleting a plan cascades to its
 * note parameters and installments, and from each installment on to its case-transaction links;
 * deleting a rule cascades to its options. Every table has a Guid key plus a unique InternalId and
 * a unique, nullable LegacyId.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Obmerio.ZalnoRen.Lite.Installment.EntityFrameworkCore.Migrations.Sqlite
{
    /// <inheritdoc />
    public partial class Installments_Initial : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Plans come first because note parameters and installments both reference them. Guid,
            // DateTime and decimal columns are TEXT, as the EF Core SQLite provider stores them,
            // and bools are INTEGER 0/1. SQLite does not enforce maxLength on TEXT, so limits such
            // as 200 here are not enforced by the database itself.
            migrationBuilder.CreateTable(
                name: "InstallmentPlans",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    CustomerId = table.Column<Guid>(type: "TEXT", nullable: false),
                    DocumentNumber = table.Column<string>(type: "TEXT", maxLength: 200, nullable: false),
                    SourceType = table.Column<string>(type: "TEXT", maxLength: 50, nullable: false),
                    SourceId = table.Column<Guid>(type: "TEXT", nullable: true),
                    TransactionDate = table.Column<DateTime>(type: "TEXT", nullable: false),
                    TotalAmount = table.Column<decimal>(type: "TEXT", nullable: false),
                    InstallmentCount = table.Column<int>(type: "INTEGER", nullable: false),
                    FirstInstallmentDate = table.Column<DateTime>(type: "TEXT", nullable: false),
                    Description = table.Column<string>(type: "TEXT", maxLength: 500, nullable: true),
                    InstallmentIntervalMonthCount = table.Column<int>(type: "INTEGER", nullable: false),
                    InstallmentIntervalDayCount = table.Column<int>(type: "INTEGER", nullable: false),
                    InstallmentAmount = table.Column<decimal>(type: "TEXT", nullable: false),
                    ApplyLateFee = table.Column<bool>(type: "INTEGER", nullable: false),
                    MinimumRemainder = table.Column<decimal>(type: "TEXT", nullable: false),
                    MinimumSliceRemainder = table.Column<decimal>(type: "TEXT", nullable: false),
                    TotalRemainder = table.Column<decimal>(type: "TEXT", nullable: false),
                    RemainderCollectionMonth = table.Column<string>(type: "TEXT", maxLength: 50, nullable: true),
                    UserName = table.Column<string>(type: "TEXT", maxLength: 100, nullable: true),
                    InstallmentPlanStatus = table.Column<string>(type: "TEXT", maxLength: 50, nullable: false),
                    InternalId = table.Column<int>(type: "INTEGER", nullable: false),
                    LegacyId = table.Column<string>(type: "char(40)", nullable: true)
                },
                constraints: table =>
                {
                    // Only Id is keyed. Plan DocumentNumber gets no unique index later, unlike
                    // Installments.DocumentNumber, so two plans may share a document number.
                    table.PrimaryKey("PK_InstallmentPlans", x => x.Id);
                });

            // Rules reference no other table. ProductId, ProductGroupId and ProductBrandId are
            // nullable Guids with no foreign key, so the database does not check that a set value
            // names an existing row.
            migrationBuilder.CreateTable(
                name: "InstallmentRules",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    RuleName = table.Column<string>(type: "TEXT", maxLength: 200, nullable: false),
                    IsActive = table.Column<bool>(type: "INTEGER", nullable: false),
                    ValidFrom = table.Column<DateTime>(type: "TEXT", nullable: true),
                    ValidTo = table.Column<DateTime>(type: "TEXT", nullable: true),
                    Scope = table.Column<string>(type: "TEXT", maxLength: 50, nullable: false),
                    ProductId = table.Column<Guid>(type: "TEXT", nullable: true),
                    ProductGroupId = table.Column<Guid>(type: "TEXT", nullable: true),
                    ProductBrandId = table.Column<Guid>(type: "TEXT", nullable: true),
                    InternalId = table.Column<int>(type: "INTEGER", nullable: false),
                    LegacyId = table.Column<string>(type: "char(40)", nullable: true)
                },
                constraints: table =>
                {
                    // Rules must exist before InstallmentRuleOptions is created, since that
                    // table's foreign key points here.
                    table.PrimaryKey("PK_InstallmentRules", x => x.Id);
                });

            // InstallmentPlanId is required, so every parameter row belongs to a plan. The unique
            // index added below limits each plan to at most one row.
            migrationBuilder.CreateTable(
                name: "InstallmentPromissoryNoteParameters",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    InstallmentPlanId = table.Column<Guid>(type: "TEXT", nullable: false),
                    SelectedPrintMethod = table.Column<string>(type: "TEXT", maxLength: 50, nullable: false),
                    SelectedAmountAgreementType = table.Column<string>(type: "TEXT", maxLength: 50, nullable: false),
                    SelectedPromissoryNoteSuffix = table.Column<string>(type: "TEXT", maxLength: 50, nullable: false),
                    SelectedAcceptanceSuffix = table.Column<string>(type: "TEXT", maxLength: 50, nullable: false),
                    SelectedCentsPayableSuffix = table.Column<string>(type: "TEXT", maxLength: 50, nullable: false),
                    SelectedOrderOfPaymentSuffix = table.Column<string>(type: "TEXT", maxLength: 50, nullable: false),
                    GuarantorFullName = table.Column<string>(type: "TEXT", maxLength: 200, nullable: true),
                    GuarantorPhoneNumber = table.Column<string>(type: "TEXT", maxLength: 50, nullable: true),
                    GuarantorAddress = table.Column<string>(type: "TEXT", maxLength: 500, nullable: true),
                    GuarantorNationalIdentifier = table.Column<string>(type: "TEXT", maxLength: 50, nullable: true),
                    CreditorName = table.Column<string>(type: "TEXT", maxLength: 200, nullable: true),
                    IssueDate = table.Column<DateTime>(type: "TEXT", nullable: true),
                    IssuePlace = table.Column<string>(type: "TEXT", maxLength: 200, nullable: true),
                    CourtPlace = table.Column<string>(type: "TEXT", maxLength: 200, nullable: true),
                    InternalId = table.Column<int>(type: "INTEGER", nullable: false),
                    LegacyId = table.Column<string>(type: "char(40)", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_InstallmentPromissoryNoteParameters", x => x.Id);
                    // Deleting a plan also deletes its promissory note parameter row.
                    table.ForeignKey(
                        name: "FK_InstallmentPromissoryNoteParameters_InstallmentPlans_InstallmentPlanId",
                        column: x => x.InstallmentPlanId,
                        principalTable: "InstallmentPlans",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // CustomerId and InstallmentPlanId are nullable here, so an installment can be stored
            // with no plan or customer. OrderNumber has no uniqueness rule, either alone or
            // together with InstallmentPlanId.
            migrationBuilder.CreateTable(
                name: "Installments",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    CustomerId = table.Column<Guid>(type: "TEXT", nullable: true),
                    DocumentNumber = table.Column<string>(type: "TEXT", maxLength: 20, nullable: false),
                    InstallmentPlanId = table.Column<Guid>(type: "TEXT", nullable: true),
                    OrderNumber = table.Column<int>(type: "INTEGER", nullable: false),
                    DueDate = table.Column<DateTime>(type: "TEXT", nullable: false),
                    Amount = table.Column<decimal>(type: "TEXT", nullable: false),
                    PaidAmount = table.Column<decimal>(type: "TEXT", nullable: false),
                    InstallmentStatus = table.Column<string>(type: "TEXT", maxLength: 50, nullable: false),
                    Notes = table.Column<string>(type: "TEXT", maxLength: 500, nullable: true),
                    InternalId = table.Column<int>(type: "INTEGER", nullable: false),
                    LegacyId = table.Column<string>(type: "char(40)", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Installments", x => x.Id);
                    // The cascade reaches only installments whose InstallmentPlanId matches the
                    // deleted plan; rows with a null plan id are never removed by it. Because
                    // Installments cascade further into InstallmentCaseTransactions, one plan
                    // delete can clear rows in three tables.
                    table.ForeignKey(
                        name: "FK_Installments_InstallmentPlans_InstallmentPlanId",
                        column: x => x.InstallmentPlanId,
                        principalTable: "InstallmentPlans",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // TermCount and InterestRate are required but carry no check constraint, so the
            // database accepts zero or negative values.
            migrationBuilder.CreateTable(
                name: "InstallmentRuleOptions",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    InstallmentRuleId = table.Column<Guid>(type: "TEXT", nullable: false),
                    OptionName = table.Column<string>(type: "TEXT", maxLength: 200, nullable: false),
                    TermCount = table.Column<int>(type: "INTEGER", nullable: false),
                    InterestRate = table.Column<decimal>(type: "TEXT", nullable: false),
                    IsActive = table.Column<bool>(type: "INTEGER", nullable: false),
                    InternalId = table.Column<int>(type: "INTEGER", nullable: false),
                    LegacyId = table.Column<string>(type: "char(40)", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_InstallmentRuleOptions", x => x.Id);
                    // Deleting a rule deletes all of its options.
                    table.ForeignKey(
                        name: "FK_InstallmentRuleOptions_InstallmentRules_InstallmentRuleId",
                        column: x => x.InstallmentRuleId,
                        principalTable: "InstallmentRules",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Created last because it references Installments, which must already exist.
            // CustomerId and CaseTransactionId are required but have no foreign key, so only
            // InstallmentId is checked against another table.
            migrationBuilder.CreateTable(
                name: "InstallmentCaseTransactions",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    InstallmentId = table.Column<Guid>(type: "TEXT", nullable: false),
                    CustomerId = table.Column<Guid>(type: "TEXT", nullable: false),
                    CaseTransactionId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Amount = table.Column<decimal>(type: "TEXT", nullable: false),
                    InternalId = table.Column<int>(type: "INTEGER", nullable: false),
                    LegacyId = table.Column<string>(type: "char(40)", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_InstallmentCaseTransactions", x => x.Id);
                    table.ForeignKey(
                        name: "FK_InstallmentCaseTransactions_Installments_InstallmentId",
                        column: x => x.InstallmentId,
                        principalTable: "Installments",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Not unique: one case transaction may be linked to several installments, each at most
            // once because of the composite index below.
            migrationBuilder.CreateIndex(
                name: "IX_InstallmentCaseTransactions_CaseTransactionId",
                table: "InstallmentCaseTransactions",
                column: "CaseTransactionId");

            migrationBuilder.CreateIndex(
                name: "IX_InstallmentCaseTransactions_CustomerId",
                table: "InstallmentCaseTransactions",
                column: "CustomerId");

            // The pair must be unique. For example, (I1, C1) inserted twice fails, while (I1, C1)
            // and (I2, C1) are both allowed. Because InstallmentId leads this index, it also
            // serves lookups by InstallmentId alone, so no separate index is made for that column.
            migrationBuilder.CreateIndex(
                name: "IX_InstallmentCaseTransactions_InstallmentId_CaseTransactionId",
                table: "InstallmentCaseTransactions",
                columns: new[] { "InstallmentId", "CaseTransactionId" },
                unique: true);

            // InternalId has no autoincrement in this table definition, so each insert must supply
            // a value; a repeated value fails this index.
            migrationBuilder.CreateIndex(
                name: "IX_InstallmentCaseTransactions_InternalId",
                table: "InstallmentCaseTransactions",
                column: "InternalId",
                unique: true);

            // SQLite treats NULLs as distinct in a unique index, so any number of rows may lack a
            // LegacyId while set values must differ. The char(40) type gets TEXT affinity and its
            // length is not enforced. The same holds for every LegacyId index below.
            migrationBuilder.CreateIndex(
                name: "IX_InstallmentCaseTransactions_LegacyId",
                table: "InstallmentCaseTransactions",
                column: "LegacyId",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_InstallmentPlans_InternalId",
                table: "InstallmentPlans",
                column: "InternalId",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_InstallmentPlans_LegacyId",
                table: "InstallmentPlans",
                column: "LegacyId",
                unique: true);

            // Unique, so a second parameter row for the same plan is rejected, which keeps plan
            // and note parameters one-to-one.
            migrationBuilder.CreateIndex(
                name: "IX_InstallmentPromissoryNoteParameters_InstallmentPlanId",
                table: "InstallmentPromissoryNoteParameters",
                column: "InstallmentPlanId",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_InstallmentPromissoryNoteParameters_InternalId",
                table: "InstallmentPromissoryNoteParameters",
                column: "InternalId",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_InstallmentPromissoryNoteParameters_LegacyId",
                table: "InstallmentPromissoryNoteParameters",
                column: "LegacyId",
                unique: true);

            // Not unique, since a rule can have many options.
            migrationBuilder.CreateIndex(
                name: "IX_InstallmentRuleOptions_InstallmentRuleId",
                table: "InstallmentRuleOptions",
                column: "InstallmentRuleId");

            migrationBuilder.CreateIndex(
                name: "IX_InstallmentRuleOptions_InternalId",
                table: "InstallmentRuleOptions",
                column: "InternalId",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_InstallmentRuleOptions_LegacyId",
                table: "InstallmentRuleOptions",
                column: "LegacyId",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_InstallmentRules_InternalId",
                table: "InstallmentRules",
                column: "InternalId",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_InstallmentRules_LegacyId",
                table: "InstallmentRules",
                column: "LegacyId",
                unique: true);

            // Uniqueness spans the whole table, not one plan: two plans cannot each hold an
            // installment with the same document number.
            migrationBuilder.CreateIndex(
                name: "IX_Installments_DocumentNumber",
                table: "Installments",
                column: "DocumentNumber",
                unique: true);

            // Not unique, since a plan can have many installments. Rows with a null plan id are
            // indexed too.
            migrationBuilder.CreateIndex(
                name: "IX_Installments_InstallmentPlanId",
                table: "Installments",
                column: "InstallmentPlanId");

            migrationBuilder.CreateIndex(
                name: "IX_Installments_InternalId",
                table: "Installments",
                column: "InternalId",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_Installments_LegacyId",
                table: "Installments",
                column: "LegacyId",
                unique: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Tables are dropped dependents first: case transactions before installments, note
            // parameters and installments before plans, and options before rules. This way no
            // remaining table still references one that is gone. Dropping a table also removes its
            // indexes, so none are dropped on their own.
            migrationBuilder.DropTable(
                name: "InstallmentCaseTransactions");

            migrationBuilder.DropTable(
                name: "InstallmentPromissoryNoteParameters");

            migrationBuilder.DropTable(
                name: "InstallmentRuleOptions");

            migrationBuilder.DropTable(
                name: "Installments");

            migrationBuilder.DropTable(
                name: "InstallmentRules");

            // Plans go last because both note parameters and installments pointed at them.
            migrationBuilder.DropTable(
                name: "InstallmentPlans");
        }
    }
}
