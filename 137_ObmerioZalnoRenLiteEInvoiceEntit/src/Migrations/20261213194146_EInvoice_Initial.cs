/*
 * Creates the PostgreSQL schema for electronic invoice tracking in three tables. The first holds
 * per-document-type numbering definitions. The second holds one record per invoice with provider
 * identifiers, status, errors and raw request and response text. The third is a log whose rows
 * each capture one operation with the status before and after. Up creates the two independent
 * tables first and the log table last, because the log's foreign key needs EInvoiceRecords to
 * exist, then adds unique and lookup indexes. All three tables share a Guid key supplied by the
 * inserting side, an identity InternalId, a char(40) LegacyId and a nullable UserName.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace Obmerio.ZalnoRen.Lite.EInvoice.EntityFrameworkCore.PostgreSql.Migrations
{
    /// <inheritdoc />
    public partial class EInvoice_Initial : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Each row pairs a required DocumentType with a required prefix of at most 3
            // characters, an integer Counter, a Year and the date of the last document. None of
            // these has a database default, so every value comes from the inserting side.
            migrationBuilder.CreateTable(
                name: "EInvoiceDocumentNumberDefinitions",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    UserName = table.Column<string>(type: "character varying(100)", maxLength: 100, nullable: true),
                    DocumentType = table.Column<string>(type: "character varying(64)", maxLength: 64, nullable: false),
                    Prefix = table.Column<string>(type: "character varying(3)", maxLength: 3, nullable: false),
                    Counter = table.Column<int>(type: "integer", nullable: false),
                    Year = table.Column<int>(type: "integer", nullable: false),
                    LastDocumentDate = table.Column<DateTime>(type: "timestamp with time zone", nullable: true),
                    InternalId = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    LegacyId = table.Column<string>(type: "char(40)", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_EInvoiceDocumentNumberDefinitions", x => x.Id);
                });

            // InvoiceId is required and CustomerId is not. Provider identifiers (Uuid, EnvelopeId,
            // ExternalRefId) and status fields are all nullable, so a row can be inserted with
            // only Id and InvoiceId set. The four text columns have no length limit.
            migrationBuilder.CreateTable(
                name: "EInvoiceRecords",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    UserName = table.Column<string>(type: "character varying(100)", maxLength: 100, nullable: true),
                    InvoiceId = table.Column<Guid>(type: "uuid", nullable: false),
                    CustomerId = table.Column<Guid>(type: "uuid", nullable: true),
                    ReceiptType = table.Column<string>(type: "character varying(64)", maxLength: 64, nullable: true),
                    TransactionDate = table.Column<DateTime>(type: "timestamp with time zone", nullable: true),
                    DocumentNumber = table.Column<string>(type: "character varying(64)", maxLength: 64, nullable: true),
                    InvoiceNumber = table.Column<string>(type: "character varying(64)", maxLength: 64, nullable: true),
                    Provider = table.Column<string>(type: "character varying(64)", maxLength: 64, nullable: true),
                    DocumentType = table.Column<string>(type: "character varying(64)", maxLength: 64, nullable: true),
                    Scenario = table.Column<string>(type: "character varying(64)", maxLength: 64, nullable: true),
                    ProfileId = table.Column<string>(type: "character varying(64)", maxLength: 64, nullable: true),
                    Status = table.Column<string>(type: "character varying(64)", maxLength: 64, nullable: true),
                    ExternalRefId = table.Column<int>(type: "integer", nullable: true),
                    Uuid = table.Column<string>(type: "character varying(64)", maxLength: 64, nullable: true),
                    EnvelopeId = table.Column<string>(type: "character varying(64)", maxLength: 64, nullable: true),
                    Alias = table.Column<string>(type: "character varying(256)", maxLength: 256, nullable: true),
                    SentAt = table.Column<DateTime>(type: "timestamp with time zone", nullable: true),
                    LastStatusCheckAt = table.Column<DateTime>(type: "timestamp with time zone", nullable: true),
                    ErrorCode = table.Column<string>(type: "character varying(128)", maxLength: 128, nullable: true),
                    ErrorMessage = table.Column<string>(type: "text", nullable: true),
                    RequestSummary = table.Column<string>(type: "text", nullable: true),
                    RequestXml = table.Column<string>(type: "text", nullable: true),
                    ResponseRaw = table.Column<string>(type: "text", nullable: true),
                    InternalId = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    LegacyId = table.Column<string>(type: "char(40)", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_EInvoiceRecords", x => x.Id);
                });

            // Each log row repeats the InvoiceId of its record next to the EInvoiceRecordId
            // foreign key, so logs can be found by invoice without a join. CreatedAt is the only
            // required timestamp in the three tables.
            migrationBuilder.CreateTable(
                name: "EInvoiceRecordLogs",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    UserName = table.Column<string>(type: "character varying(100)", maxLength: 100, nullable: true),
                    EInvoiceRecordId = table.Column<Guid>(type: "uuid", nullable: false),
                    InvoiceId = table.Column<Guid>(type: "uuid", nullable: false),
                    OperationType = table.Column<string>(type: "character varying(64)", maxLength: 64, nullable: true),
                    StatusBefore = table.Column<string>(type: "character varying(64)", maxLength: 64, nullable: true),
                    StatusAfter = table.Column<string>(type: "character varying(64)", maxLength: 64, nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "timestamp with time zone", nullable: false),
                    ErrorCode = table.Column<string>(type: "character varying(128)", maxLength: 128, nullable: true),
                    ErrorMessage = table.Column<string>(type: "text", nullable: true),
                    RequestSummary = table.Column<string>(type: "text", nullable: true),
                    RequestXml = table.Column<string>(type: "text", nullable: true),
                    ResponseRaw = table.Column<string>(type: "text", nullable: true),
                    InternalId = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    LegacyId = table.Column<string>(type: "char(40)", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_EInvoiceRecordLogs", x => x.Id);
                    // Cascade removes every log of a record when that record is deleted.
                    table.ForeignKey(
                        name: "FK_EInvoiceRecordLogs_EInvoiceRecords_EInvoiceRecordId",
                        column: x => x.EInvoiceRecordId,
                        principalTable: "EInvoiceRecords",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // DocumentType is unique on its own, not together with Year, so there is at most one
            // definition per document type. Inserting a second row for the same DocumentType with
            // a different Year fails.
            migrationBuilder.CreateIndex(
                name: "IX_EInvoiceDocumentNumberDefinitions_DocumentType",
                table: "EInvoiceDocumentNumberDefinitions",
                column: "DocumentType",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_EInvoiceDocumentNumberDefinitions_InternalId",
                table: "EInvoiceDocumentNumberDefinitions",
                column: "InternalId",
                unique: true);

            // PostgreSQL treats NULLs as distinct in unique indexes, so any number of rows may
            // have no LegacyId. The same holds for the other LegacyId indexes below.
            migrationBuilder.CreateIndex(
                name: "IX_EInvoiceDocumentNumberDefinitions_LegacyId",
                table: "EInvoiceDocumentNumberDefinitions",
                column: "LegacyId",
                unique: true);

            // Non-unique index that lets the database order or filter logs by CreatedAt without
            // scanning the table.
            migrationBuilder.CreateIndex(
                name: "IX_EInvoiceRecordLogs_CreatedAt",
                table: "EInvoiceRecordLogs",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_EInvoiceRecordLogs_EInvoiceRecordId",
                table: "EInvoiceRecordLogs",
                column: "EInvoiceRecordId");

            migrationBuilder.CreateIndex(
                name: "IX_EInvoiceRecordLogs_InternalId",
                table: "EInvoiceRecordLogs",
                column: "InternalId",
                unique: true);

            // InvoiceId in the log is indexed but has no foreign key, so the database does not
            // check that it matches the InvoiceId of the referenced record.
            migrationBuilder.CreateIndex(
                name: "IX_EInvoiceRecordLogs_InvoiceId",
                table: "EInvoiceRecordLogs",
                column: "InvoiceId");

            migrationBuilder.CreateIndex(
                name: "IX_EInvoiceRecordLogs_LegacyId",
                table: "EInvoiceRecordLogs",
                column: "LegacyId",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_EInvoiceRecords_InternalId",
                table: "EInvoiceRecords",
                column: "InternalId",
                unique: true);

            // Unique, so a second e-invoice record for the same invoice is rejected by the
            // database.
            migrationBuilder.CreateIndex(
                name: "IX_EInvoiceRecords_InvoiceId",
                table: "EInvoiceRecords",
                column: "InvoiceId",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_EInvoiceRecords_LegacyId",
                table: "EInvoiceRecords",
                column: "LegacyId",
                unique: true);

            // Status is indexed without uniqueness, for lookups of records in a given state.
            migrationBuilder.CreateIndex(
                name: "IX_EInvoiceRecords_Status",
                table: "EInvoiceRecords",
                column: "Status");

            // Uuid is indexed but not unique, so the database does not stop two records from
            // carrying the same Uuid.
            migrationBuilder.CreateIndex(
                name: "IX_EInvoiceRecords_Uuid",
                table: "EInvoiceRecords",
                column: "Uuid");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // EInvoiceDocumentNumberDefinitions has no foreign keys in either direction, so its
            // place in the order does not matter. EInvoiceRecordLogs must go before
            // EInvoiceRecords, whose rows it references.
            migrationBuilder.DropTable(
                name: "EInvoiceDocumentNumberDefinitions");

            migrationBuilder.DropTable(
                name: "EInvoiceRecordLogs");

            migrationBuilder.DropTable(
                name: "EInvoiceRecords");
        }
    }
}
