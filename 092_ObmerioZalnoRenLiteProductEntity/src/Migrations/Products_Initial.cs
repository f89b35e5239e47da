/*
 * Creates the product schema on SQL Server: brand, group, product and product property tables.
 * Each table is keyed by a Guid Id and also carries an identity InternalId and an optional
 * fixed-width LegacyId. Up builds all tables first and then their indexes. Only ProductProperties
 * has a foreign key, to Products. Down drops all four tables.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Obmerio.ZalnoRen.Lite.Product.EntityFrameworkCore.SqlServer.Migrations
{
    /// <inheritdoc />
    public partial class Products_Initial : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Id has no database default, so every insert must supply it; InternalId is an
            // identity seeded at 1 with step 1, so the database numbers rows 1, 2, 3 in insert
            // order.
            migrationBuilder.CreateTable(
                name: "ProductBrands",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    BrandName = table.Column<string>(type: "nvarchar(255)", maxLength: 255, nullable: true),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    InternalId = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    LegacyId = table.Column<string>(type: "char(40)", nullable: true)
                },
                constraints: table =>
                {
                    // The primary key is the Guid Id, not the identity column; InternalId gets its
                    // own unique index further down.
                    table.PrimaryKey("PK_ProductBrands", x => x.Id);
                });

            // Same shape as ProductBrands, with GroupName in place of BrandName.
            migrationBuilder.CreateTable(
                name: "ProductGroups",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    GroupName = table.Column<string>(type: "nvarchar(255)", maxLength: 255, nullable: true),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    InternalId = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    LegacyId = table.Column<string>(type: "char(40)", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ProductGroups", x => x.Id);
                });

            // Every price column is decimal(18,4): up to 14 digits before the point and 4 after,
            // e.g. 12345.6789. Apart from the keys, ProductStatu is the only required column, a
            // string of up to 20 characters.
            migrationBuilder.CreateTable(
                name: "Products",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    ProductName = table.Column<string>(type: "nvarchar(255)", maxLength: 255, nullable: true),
                    UnitType = table.Column<string>(type: "nvarchar(10)", maxLength: 10, nullable: true),
                    Price1 = table.Column<decimal>(type: "decimal(18,4)", precision: 18, scale: 4, nullable: true),
                    Price2 = table.Column<decimal>(type: "decimal(18,4)", precision: 18, scale: 4, nullable: true),
                    Price3 = table.Column<decimal>(type: "decimal(18,4)", precision: 18, scale: 4, nullable: true),
                    Price4 = table.Column<decimal>(type: "decimal(18,4)", precision: 18, scale: 4, nullable: true),
                    Price5 = table.Column<decimal>(type: "decimal(18,4)", precision: 18, scale: 4, nullable: true),
                    BuyPrice = table.Column<decimal>(type: "decimal(18,4)", precision: 18, scale: 4, nullable: true),
                    ProductBrandId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ProductGroupId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    IsRetailFavorite = table.Column<bool>(type: "bit", nullable: true),
                    ShowAtRetail = table.Column<bool>(type: "bit", nullable: true),
                    Order = table.Column<int>(type: "int", nullable: true),
                    BarcodeNumber = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: true),
                    AdditionalBarcodeNumbers = table.Column<string>(type: "nvarchar(2048)", maxLength: 2048, nullable: true),
                    ScalePriceLookUp = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: true),
                    SendToScale = table.Column<bool>(type: "bit", nullable: true),
                    Vat = table.Column<int>(type: "int", nullable: true),
                    BackColor = table.Column<string>(type: "nvarchar(30)", maxLength: 30, nullable: true),
                    ForeColor = table.Column<string>(type: "nvarchar(30)", maxLength: 30, nullable: true),
                    ProductCode = table.Column<string>(type: "nvarchar(30)", maxLength: 30, nullable: true),
                    PriceModificationDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                    IsMadeInTurkey = table.Column<bool>(type: "bit", nullable: true),
                    Remark1 = table.Column<string>(type: "nvarchar(250)", maxLength: 250, nullable: true),
                    Remark2 = table.Column<string>(type: "nvarchar(250)", maxLength: 250, nullable: true),
                    SpecialCode1 = table.Column<string>(type: "nvarchar(150)", maxLength: 150, nullable: true),
                    SpecialCode2 = table.Column<string>(type: "nvarchar(150)", maxLength: 150, nullable: true),
                    ShortName = table.Column<string>(type: "nvarchar(100)", maxLength: 100, nullable: true),
                    ProductStatu = table.Column<string>(type: "nvarchar(20)", maxLength: 20, nullable: false),
                    InternalId = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    LegacyId = table.Column<string>(type: "char(40)", nullable: true)
                },
                constraints: table =>
                {
                    // No foreign keys are declared for ProductBrandId or ProductGroupId, so the
                    // database does not check that a referenced brand or group exists.
                    table.PrimaryKey("PK_Products", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "ProductProperties",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    ProductId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    Name = table.Column<string>(type: "nvarchar(200)", maxLength: 200, nullable: true),
                    Value = table.Column<string>(type: "nvarchar(500)", maxLength: 500, nullable: true),
                    InternalId = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    LegacyId = table.Column<string>(type: "char(40)", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ProductProperties", x => x.Id);
                    // Deleting a product deletes its property rows through the cascade; a property
                    // with a null ProductId belongs to no product and is not affected.
                    table.ForeignKey(
                        name: "FK_ProductProperties_Products_ProductId",
                        column: x => x.ProductId,
                        principalTable: "Products",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // The filter makes the unique rule skip NULL names, so many brands may have no name
            // while two brands with the same name are rejected; an unfiltered SQL Server unique
            // index would allow only one NULL.
            migrationBuilder.CreateIndex(
                name: "IX_ProductBrands_BrandName",
                table: "ProductBrands",
                column: "BrandName",
                unique: true,
                filter: "[BrandName] IS NOT NULL");

            // An identity column does not by itself stop duplicate values from explicit inserts or
            // reseeding; this unique index does.
            migrationBuilder.CreateIndex(
                name: "IX_ProductBrands_InternalId",
                table: "ProductBrands",
                column: "InternalId",
                unique: true);

            // Any number of rows may have no LegacyId, but every non-null value must be unique
            // within the table.
            migrationBuilder.CreateIndex(
                name: "IX_ProductBrands_LegacyId",
                table: "ProductBrands",
                column: "LegacyId",
                unique: true,
                filter: "[LegacyId] IS NOT NULL");

            // Group names follow the same rule as brand names: unique, with NULL allowed more than
            // once.
            migrationBuilder.CreateIndex(
                name: "IX_ProductGroups_GroupName",
                table: "ProductGroups",
                column: "GroupName",
                unique: true,
                filter: "[GroupName] IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_ProductGroups_InternalId",
                table: "ProductGroups",
                column: "InternalId",
                unique: true);

            // Same filtered rule as the brand LegacyId index.
            migrationBuilder.CreateIndex(
                name: "IX_ProductGroups_LegacyId",
                table: "ProductGroups",
                column: "LegacyId",
                unique: true,
                filter: "[LegacyId] IS NOT NULL");

            // Same identity uniqueness rule as the other tables.
            migrationBuilder.CreateIndex(
                name: "IX_ProductProperties_InternalId",
                table: "ProductProperties",
                column: "InternalId",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_ProductProperties_LegacyId",
                table: "ProductProperties",
                column: "LegacyId",
                unique: true,
                filter: "[LegacyId] IS NOT NULL");

            // Not unique, because one product can have many properties; it speeds lookups of a
            // product's property rows.
            migrationBuilder.CreateIndex(
                name: "IX_ProductProperties_ProductId",
                table: "ProductProperties",
                column: "ProductId");

            // Products has no unique index on ProductName, BarcodeNumber or ProductCode; only
            // InternalId and non-null LegacyId values are unique.
            migrationBuilder.CreateIndex(
                name: "IX_Products_InternalId",
                table: "Products",
                column: "InternalId",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_Products_LegacyId",
                table: "Products",
                column: "LegacyId",
                unique: true,
                filter: "[LegacyId] IS NOT NULL");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // ProductBrands and ProductGroups are not referenced by any foreign key, so they can
            // be dropped first.
            migrationBuilder.DropTable(
                name: "ProductBrands");

            migrationBuilder.DropTable(
                name: "ProductGroups");

            // ProductProperties is dropped before Products because its foreign key references
            // Products.
            migrationBuilder.DropTable(
                name: "ProductProperties");

            migrationBuilder.DropTable(
                name: "Products");
        }
    }
}
