/*
 * Builds the warehouse schema on SQLite: warehouse definitions, stock documents pointing at a
 * source and an optional target warehouse, and detail lines owned by one document. Up creates the
 * tables parent first so each foreign key finds its principal table, then the indexes; Down drops
 * them child first. SQLite stores the Guids, dates and decimals as TEXT and the boolean as
 * INTEGER, and it enforces no declared lengths. Each table pairs a Guid key with an InternalId and
 * a char(40) LegacyId, each under a unique index.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Obmerio.ZalnoRen.Lite.Warehouse.EntityFrameworkCore.Sqlite.Migrations
{
    /// <inheritdoc />
    public partial class Warehouses_Initial : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // TEXT has no length limit in SQLite, so the database does not check the 50 and 200
            // limits and longer text still goes in. IsDefault is stored as 0 or 1, and Id has no
            // default, so inserts supply the Guid.
            migrationBuilder.CreateTable(
                name: "WarehouseDefinitions",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    Code = table.Column<string>(type: "TEXT", maxLength: 50, nullable: true),
                    Name = table.Column<string>(type: "TEXT", maxLength: 200, nullable: true),
                    WarehouseType = table.Column<string>(type: "TEXT", nullable: true),
                    IsDefault = table.Column<bool>(type: "INTEGER", nullable: false),
                    Address = table.Column<string>(type: "TEXT", nullable: true),
                    ProvinceId = table.Column<Guid>(type: "TEXT", nullable: true),
                    DistrictId = table.Column<Guid>(type: "TEXT", nullable: true),
                    ResponsibleName = table.Column<string>(type: "TEXT", nullable: true),
                    Phone = table.Column<string>(type: "TEXT", nullable: true),
                    WarehouseStatu = table.Column<string>(type: "TEXT", nullable: true),
                    Description = table.Column<string>(type: "TEXT", nullable: true),
                    CreatedDate = table.Column<DateTime>(type: "TEXT", nullable: true),
                    UpdatedDate = table.Column<DateTime>(type: "TEXT", nullable: true),
                    InternalId = table.Column<int>(type: "INTEGER", nullable: false),
                    LegacyId = table.Column<string>(type: "char(40)", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_WarehouseDefinitions", x => x.Id);
                });

            // WarehouseId is required and TargetWarehouseId is optional. Dates are TEXT, so
            // comparing and sorting them in SQL works by characters, which follows time order only
            // while every value has the same fixed format.
            migrationBuilder.CreateTable(
                name: "StockDocuments",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    DocumentType = table.Column<string>(type: "TEXT", maxLength: 50, nullable: true),
                    DocumentNumber = table.Column<string>(type: "TEXT", maxLength: 50, nullable: true),
                    DocumentDate = table.Column<DateTime>(type: "TEXT", nullable: true),
                    WarehouseId = table.Column<Guid>(type: "TEXT", nullable: false),
                    TargetWarehouseId = table.Column<Guid>(type: "TEXT", nullable: true),
                    UserName = table.Column<string>(type: "TEXT", nullable: true),
                    DocumentStatu = table.Column<string>(type: "TEXT", nullable: true),
                    Remark = table.Column<string>(type: "TEXT", nullable: true),
                    CreatedDate = table.Column<DateTime>(type: "TEXT", nullable: true),
                    UpdatedDate = table.Column<DateTime>(type: "TEXT", nullable: true),
                    InternalId = table.Column<int>(type: "INTEGER", nullable: false),
                    LegacyId = table.Column<string>(type: "char(40)", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_StockDocuments", x => x.Id);
                    // SQLite checks this and the other foreign keys, Restrict and Cascade
                    // included, only on connections where foreign key enforcement is switched on.
                    // With enforcement on, a warehouse named as target cannot be deleted.
                    table.ForeignKey(
                        name: "FK_StockDocuments_WarehouseDefinitions_TargetWarehouseId",
                        column: x => x.TargetWarehouseId,
                        principalTable: "WarehouseDefinitions",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // The same rule holds for the source: with checks on, deleting warehouse W
                    // fails while a document has WarehouseId = W.
                    table.ForeignKey(
                        name: "FK_StockDocuments_WarehouseDefinitions_WarehouseId",
                        column: x => x.WarehouseId,
                        principalTable: "WarehouseDefinitions",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // The amounts are TEXT, so SQL comparisons run on characters, and "10.5" sorts before
            // "9.5".
            migrationBuilder.CreateTable(
                name: "StockDocumentDetails",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    StockDocumentId = table.Column<Guid>(type: "TEXT", nullable: false),
                    ProductId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Quantity = table.Column<decimal>(type: "TEXT", nullable: true),
                    CountedQuantity = table.Column<decimal>(type: "TEXT", nullable: true),
                    SystemQuantity = table.Column<decimal>(type: "TEXT", nullable: true),
                    UnitPrice = table.Column<decimal>(type: "TEXT", nullable: true),
                    Remark = table.Column<string>(type: "TEXT", nullable: true),
                    InternalId = table.Column<int>(type: "INTEGER", nullable: false),
                    LegacyId = table.Column<string>(type: "char(40)", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_StockDocumentDetails", x => x.Id);
                    // Cascade means that deleting a document also deletes its lines, when foreign
                    // key checks are on.
                    table.ForeignKey(
                        name: "FK_StockDocumentDetails_StockDocuments_StockDocumentId",
                        column: x => x.StockDocumentId,
                        principalTable: "StockDocuments",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Nothing here generates InternalId, because SQLite fills integers by itself only for
            // an INTEGER PRIMARY KEY, and this column is not one. Each insert therefore has to
            // supply a value, and this index rejects a value already used.
            migrationBuilder.CreateIndex(
                name: "IX_StockDocumentDetails_InternalId",
                table: "StockDocumentDetails",
                column: "InternalId",
                unique: true);

            // SQLite treats NULLs as distinct in a unique index, so many lines may lack a
            // LegacyId. char(40) only gives the column text affinity, with no padding or length
            // check.
            migrationBuilder.CreateIndex(
                name: "IX_StockDocumentDetails_LegacyId",
                table: "StockDocumentDetails",
                column: "LegacyId",
                unique: true);

            // No foreign key is declared on ProductId, so any value is accepted; this index serves
            // lookups by product.
            migrationBuilder.CreateIndex(
                name: "IX_StockDocumentDetails_ProductId",
                table: "StockDocumentDetails",
                column: "ProductId");

            // This index on the child column lets the cascade, and loading a document's lines,
            // avoid a full table scan.
            migrationBuilder.CreateIndex(
                name: "IX_StockDocumentDetails_StockDocumentId",
                table: "StockDocumentDetails",
                column: "StockDocumentId");

            // This index is not unique, so two documents may share a number.
            migrationBuilder.CreateIndex(
                name: "IX_StockDocuments_DocumentNumber",
                table: "StockDocuments",
                column: "DocumentNumber");

            migrationBuilder.CreateIndex(
                name: "IX_StockDocuments_DocumentType",
                table: "StockDocuments",
                column: "DocumentType");

            // The same rule applies as for the lines' InternalId: nothing generates it, so inserts
            // must bring a value not already in this table.
            migrationBuilder.CreateIndex(
                name: "IX_StockDocuments_InternalId",
                table: "StockDocuments",
                column: "InternalId",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_StockDocuments_LegacyId",
                table: "StockDocuments",
                column: "LegacyId",
                unique: true);

            // Both warehouse columns are indexed so that foreign key checks on warehouse deletion,
            // and joins, avoid full scans.
            migrationBuilder.CreateIndex(
                name: "IX_StockDocuments_TargetWarehouseId",
                table: "StockDocuments",
                column: "TargetWarehouseId");

            migrationBuilder.CreateIndex(
                name: "IX_StockDocuments_WarehouseId",
                table: "StockDocuments",
                column: "WarehouseId");

            // Code is unique under SQLite's default BINARY collation, which compares byte for
            // byte. So "A1" and "a1" can coexist, and nulls never conflict.
            migrationBuilder.CreateIndex(
                name: "IX_WarehouseDefinitions_Code",
                table: "WarehouseDefinitions",
                column: "Code",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_WarehouseDefinitions_InternalId",
                table: "WarehouseDefinitions",
                column: "InternalId",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_WarehouseDefinitions_LegacyId",
                table: "WarehouseDefinitions",
                column: "LegacyId",
                unique: true);

            // Name is indexed for search only, and duplicates are allowed.
            migrationBuilder.CreateIndex(
                name: "IX_WarehouseDefinitions_Name",
                table: "WarehouseDefinitions",
                column: "Name");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down reverses Up, dropping each child table before the tables it references.
            migrationBuilder.DropTable(
                name: "StockDocumentDetails");

            migrationBuilder.DropTable(
                name: "StockDocuments");

            migrationBuilder.DropTable(
                name: "WarehouseDefinitions");
        }
    }
}
