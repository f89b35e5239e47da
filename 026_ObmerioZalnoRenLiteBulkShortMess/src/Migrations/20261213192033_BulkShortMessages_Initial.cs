/*
 * Creates the SQLite schema for bulk short messages: a batch table and an item table in which each
 * row belongs to one batch, plus the indexes used to look them up. Up creates the batch table
 * before the item table because the item's foreign key needs its principal table to exist, and
 * Down removes them in the reverse order. Guid and DateTime columns are declared as TEXT because
 * SQLite has no native types for them.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Obmerio.ZalnoRen.Lite.BulkShortMessage.EntityFrameworkCore.Sqlite.Migrations
{
    /// <inheritdoc />
    public partial class BulkShortMessages_Initial : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // One row per sending run. TotalCount, SuccessCount and FailedCount are plain required
            // integers, and no constraint ties them together, so any agreement between them is up
            // to the code that writes them.
            migrationBuilder.CreateTable(
                name: "BulkShortMessageBatches",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    BatchDate = table.Column<DateTime>(type: "TEXT", nullable: false),
                    Channel = table.Column<string>(type: "TEXT", maxLength: 50, nullable: false),
                    MessageTemplate = table.Column<string>(type: "TEXT", maxLength: 1000, nullable: true),
                    TotalCount = table.Column<int>(type: "INTEGER", nullable: false),
                    SuccessCount = table.Column<int>(type: "INTEGER", nullable: false),
                    FailedCount = table.Column<int>(type: "INTEGER", nullable: false),
                    BatchStatu = table.Column<string>(type: "TEXT", maxLength: 50, nullable: false),
                    CreatedBy = table.Column<string>(type: "TEXT", maxLength: 100, nullable: true),
                    InternalId = table.Column<int>(type: "INTEGER", nullable: false),
                    LegacyId = table.Column<string>(type: "char(40)", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_BulkShortMessageBatches", x => x.Id);
                });

            // One row per recipient in a batch. PhoneNumber is required, while the customer name,
            // message text, send attempt date and result may be null.
            migrationBuilder.CreateTable(
                name: "BulkShortMessageItems",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    BulkShortMessageBatchId = table.Column<Guid>(type: "TEXT", nullable: false),
                    CustomerId = table.Column<Guid>(type: "TEXT", nullable: false),
                    CustomerName = table.Column<string>(type: "TEXT", maxLength: 200, nullable: true),
                    PhoneNumber = table.Column<string>(type: "TEXT", maxLength: 50, nullable: false),
                    PhoneNumberType = table.Column<string>(type: "TEXT", maxLength: 50, nullable: true),
                    MessageContent = table.Column<string>(type: "TEXT", maxLength: 1000, nullable: true),
                    LastSendAttemptDate = table.Column<DateTime>(type: "TEXT", nullable: true),
                    ItemStatu = table.Column<string>(type: "TEXT", maxLength: 50, nullable: false),
                    Result = table.Column<string>(type: "TEXT", maxLength: 500, nullable: true),
                    InternalId = table.Column<int>(type: "INTEGER", nullable: false),
                    LegacyId = table.Column<string>(type: "char(40)", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_BulkShortMessageItems", x => x.Id);
                    // Cascade: deleting a batch row also deletes every item row that points to it.
                    table.ForeignKey(
                        name: "FK_BulkShortMessageItems_BulkShortMessageBatches_BulkShortMessageBatchId",
                        column: x => x.BulkShortMessageBatchId,
                        principalTable: "BulkShortMessageBatches",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Non-unique, so many batches may share the same BatchDate.
            migrationBuilder.CreateIndex(
                name: "IX_BulkShortMessageBatches_BatchDate",
                table: "BulkShortMessageBatches",
                column: "BatchDate");

            // InternalId must differ between batches, and inserting a duplicate fails with a
            // constraint error.
            migrationBuilder.CreateIndex(
                name: "IX_BulkShortMessageBatches_InternalId",
                table: "BulkShortMessageBatches",
                column: "InternalId",
                unique: true);

            // This unique index has no filter, but SQLite treats NULLs as distinct in a unique
            // index. Any number of batches may leave LegacyId null, while non-null values must
            // differ.
            migrationBuilder.CreateIndex(
                name: "IX_BulkShortMessageBatches_LegacyId",
                table: "BulkShortMessageBatches",
                column: "LegacyId",
                unique: true);

            // Indexes the foreign key, so finding or cascading the items of one batch does not
            // scan the whole item table.
            migrationBuilder.CreateIndex(
                name: "IX_BulkShortMessageItems_BulkShortMessageBatchId",
                table: "BulkShortMessageItems",
                column: "BulkShortMessageBatchId");

            // Non-unique, because one customer can appear in many items and batches.
            migrationBuilder.CreateIndex(
                name: "IX_BulkShortMessageItems_CustomerId",
                table: "BulkShortMessageItems",
                column: "CustomerId");

            // Same uniqueness rule as on the batch table, applied to items.
            migrationBuilder.CreateIndex(
                name: "IX_BulkShortMessageItems_InternalId",
                table: "BulkShortMessageItems",
                column: "InternalId",
                unique: true);

            // As on batches, null LegacyIds may repeat and non-null ones may not.
            migrationBuilder.CreateIndex(
                name: "IX_BulkShortMessageItems_LegacyId",
                table: "BulkShortMessageItems",
                column: "LegacyId",
                unique: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Items are dropped first because their foreign key references the batch table.
            migrationBuilder.DropTable(
                name: "BulkShortMessageItems");

            migrationBuilder.DropTable(
                name: "BulkShortMessageBatches");
        }
    }
}
