/*
 * Creates the SQL Server tables for stock receipts and their line details, with the indexes that
 * keep InternalId and LegacyId unique, and drops them again in Down. Each StockTransactions row
 * must point to an existing Customers row, so that table has to be in the database before Up runs.
 * A StockTransactionDetails row may point to a receipt but does not have to. Money, quantity and
 * rate columns are decimal(18,4): up to 14 digits before the point and 4 after, so the largest
 * magnitude is 99,999,999,999,999.9999.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Obmerio.ZalnoRen.Lite.Stock.EntityFrameworkCore.SqlServer.Migrations
{
    /// <inheritdoc />
    public partial class Stocks_Initial : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Created first because the detail table's foreign key refers to it. CustomerId is the
            // only required reference. CaseDefinitionId, CaseDefinitionId2 and WarehouseId are
            // nullable and carry no key constraint in this migration, so the database does not
            // check them.
            migrationBuilder.CreateTable(
                name: "StockTransactions",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    TransactionDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                    ReceiptType = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: true),
                    UserName = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: true),
                    CustomerId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    PaymentType = table.Column<string>(type: "nvarchar(10)", maxLength: 10, nullable: true),
                    PriceDisplayType = table.Column<string>(type: "nvarchar(20)", maxLength: 20, nullable: true),
                    Total = table.Column<decimal>(type: "decimal(18,4)", precision: 18, scale: 4, nullable: true),
                    Discount = table.Column<decimal>(type: "decimal(18,4)", precision: 18, scale: 4, nullable: true),
                    GrandTotal = table.Column<decimal>(type: "decimal(18,4)", precision: 18, scale: 4, nullable: true),
                    DocumentNumber = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: true),
                    InvoiceNumber = table.Column<string>(type: "nvarchar(64)", maxLength: 64, nullable: true),
                    Remark = table.Column<string>(type: "nvarchar(255)", maxLength: 255, nullable: true),
                    CaseDefinitionId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    SellerName = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: true),
                    RowDiscount = table.Column<decimal>(type: "decimal(18,4)", precision: 18, scale: 4, nullable: true),
                    Cash = table.Column<decimal>(type: "decimal(18,4)", precision: 18, scale: 4, nullable: true),
                    CreditCard = table.Column<decimal>(type: "decimal(18,4)", precision: 18, scale: 4, nullable: true),
                    OnCredit = table.Column<decimal>(type: "decimal(18,4)", precision: 18, scale: 4, nullable: true),
                    CaseDefinitionId2 = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    MaturityDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                    ShipmentDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                    ShipmentStatus = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: true),
                    ShipmentRemark = table.Column<string>(type: "nvarchar(255)", maxLength: 255, nullable: true),
                    WarehouseId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    InternalId = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    LegacyId = table.Column<string>(type: "char(40)", nullable: true)
                },
                constraints: table =>
                {
                    // Id has no default, so every insert must supply the Guid.
                    table.PrimaryKey("PK_StockTransactions", x => x.Id);
                    // Cascade means that deleting a customer deletes all of that customer's stock
                    // transactions. Through SetNull on the details, their lines are only unlinked,
                    // not deleted.
                    table.ForeignKey(
                        name: "FK_StockTransactions_Customers_CustomerId",
                        column: x => x.CustomerId,
                        principalTable: "Customers",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // These are the line rows of a receipt. ReceiptId and ProductId are nullable, so a
            // line can exist without either. IsComplimentary is the only non-null column besides
            // Id and InternalId, so every insert must set it.
            migrationBuilder.CreateTable(
                name: "StockTransactionDetails",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    TransactionDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                    ReceiptId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ProductId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UserName = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: true),
                    UnitType = table.Column<string>(type: "nvarchar(10)", maxLength: 10, nullable: true),
                    UnitPrice = table.Column<decimal>(type: "decimal(18,4)", precision: 18, scale: 4, nullable: true),
                    BuyPrice = table.Column<decimal>(type: "decimal(18,4)", precision: 18, scale: 4, nullable: true),
                    IsComplimentary = table.Column<bool>(type: "bit", nullable: false),
                    Quantity = table.Column<decimal>(type: "decimal(18,4)", precision: 18, scale: 4, nullable: true),
                    Total = table.Column<decimal>(type: "decimal(18,4)", precision: 18, scale: 4, nullable: true),
                    CustomerOrderNumber = table.Column<int>(type: "int", nullable: true),
                    Vat = table.Column<decimal>(type: "decimal(18,4)", precision: 18, scale: 4, nullable: true),
                    VatAmount = table.Column<decimal>(type: "decimal(18,4)", precision: 18, scale: 4, nullable: true),
                    VatBase = table.Column<decimal>(type: "decimal(18,4)", precision: 18, scale: 4, nullable: true),
                    Discount = table.Column<decimal>(type: "decimal(18,4)", precision: 18, scale: 4, nullable: true),
                    DiscountAmount = table.Column<decimal>(type: "decimal(18,4)", precision: 18, scale: 4, nullable: true),
                    SubTotal = table.Column<decimal>(type: "decimal(18,4)", precision: 18, scale: 4, nullable: true),
                    Entry = table.Column<decimal>(type: "decimal(18,4)", precision: 18, scale: 4, nullable: true),
                    Output = table.Column<decimal>(type: "decimal(18,4)", precision: 18, scale: 4, nullable: true),
                    Remark = table.Column<string>(type: "nvarchar(200)", maxLength: 200, nullable: true),
                    WarehouseId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    InternalId = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    LegacyId = table.Column<string>(type: "char(40)", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_StockTransactionDetails", x => x.Id);
                    // With SetNull, deleting a receipt row keeps its lines and sets their
                    // ReceiptId to NULL, which the nullable column allows.
                    table.ForeignKey(
                        name: "FK_StockTransactionDetails_StockTransactions_ReceiptId",
                        column: x => x.ReceiptId,
                        principalTable: "StockTransactions",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.SetNull);
                });

            // InternalId comes from an IDENTITY(1, 1) column, so the first row gets 1, the next
            // gets 2, and so on. SQL Server rejects explicit values unless IDENTITY_INSERT is
            // switched on, and this unique index guards values supplied that way.
            migrationBuilder.CreateIndex(
                name: "IX_StockTransactionDetails_InternalId",
                table: "StockTransactionDetails",
                column: "InternalId",
                unique: true);

            // SQL Server counts NULL as a value in a unique index, so without the filter only one
            // row could lack a LegacyId. The filter leaves NULL rows out of the index and enforces
            // uniqueness only among the values that are set.
            migrationBuilder.CreateIndex(
                name: "IX_StockTransactionDetails_LegacyId",
                table: "StockTransactionDetails",
                column: "LegacyId",
                unique: true,
                filter: "[LegacyId] IS NOT NULL");

            // Not unique, since many lines share one receipt. The index serves fetching a
            // receipt's lines and the SetNull update when a receipt is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_StockTransactionDetails_ReceiptId",
                table: "StockTransactionDetails",
                column: "ReceiptId");

            // Not unique, since a customer has many transactions. It also lets the cascade find a
            // deleted customer's rows.
            migrationBuilder.CreateIndex(
                name: "IX_StockTransactions_CustomerId",
                table: "StockTransactions",
                column: "CustomerId");

            // Follows the same identity rule as the details table: values start at 1 and step by 1
            // within this table, independent of the details' own sequence.
            migrationBuilder.CreateIndex(
                name: "IX_StockTransactions_InternalId",
                table: "StockTransactions",
                column: "InternalId",
                unique: true);

            // Uses the same filtered uniqueness as the details table: LegacyIds that are set must
            // differ, while any number of rows may leave it NULL.
            migrationBuilder.CreateIndex(
                name: "IX_StockTransactions_LegacyId",
                table: "StockTransactions",
                column: "LegacyId",
                unique: true,
                filter: "[LegacyId] IS NOT NULL");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Details go first because their foreign key refers to StockTransactions; dropping the
            // parent table first would fail.
            migrationBuilder.DropTable(
                name: "StockTransactionDetails");

            // Customers is left in place, since this migration did not create it.
            migrationBuilder.DropTable(
                name: "StockTransactions");
        }
    }
}
