/*
 * Creates the PostgreSQL schema for products: brand, group, product and product-property tables,
 * then their indexes, and drops them again on rollback. Every table pairs a uuid primary key Id
 * with an InternalId that the database numbers itself and a fixed-width LegacyId, and unique
 * indexes cover both. Only ProductProperties links to another table, through a cascading foreign
 * key to Products. Up must create Products before ProductProperties, and Down must drop them in
 * the reverse order.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace Obmerio.ZalnoRen.Lite.Product.EntityFrameworkCore.PostgreSql.Migrations
{
    /// <inheritdoc />
    public partial class Products_Initial : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // IsActive is NOT NULL and this migration sets no default for it, so every brand
            // insert must supply a value.
            migrationBuilder.CreateTable(
                name: "ProductBrands",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    BrandName = table.Column<string>(type: "character varying(255)", maxLength: 255, nullable: true),
                    IsActive = table.Column<bool>(type: "boolean", nullable: false),
                    InternalId = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    LegacyId = table.Column<string>(type: "char(40)", nullable: true)
                },
                constraints: table =>
                {
                    // IdentityByDefaultColumn renders as GENERATED BY DEFAULT AS IDENTITY, so an
                    // insert may still supply its own InternalId. If a row is inserted with 5 and
                    // the sequence later reaches 5, that insert fails on the unique InternalId
                    // index.
                    table.PrimaryKey("PK_ProductBrands", x => x.Id);
                });

            // Groups mirror the brand table column for column, with GroupName in place of
            // BrandName.
            migrationBuilder.CreateTable(
                name: "ProductGroups",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    GroupName = table.Column<string>(type: "character varying(255)", maxLength: 255, nullable: true),
                    IsActive = table.Column<bool>(type: "boolean", nullable: false),
                    InternalId = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    LegacyId = table.Column<string>(type: "char(40)", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ProductGroups", x => x.Id);
                });

            // Only Id, ProductStatu and InternalId are NOT NULL, so a product row may have no
            // name, price or barcode. Price columns are numeric(18,4), which allows 14 digits
            // before the point and 4 after: 12.34567 is stored rounded to 12.3457, and a value of
            // 10^14 or more is rejected.
            migrationBuilder.CreateTable(
                name: "Products",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    ProductName = table.Column<string>(type: "character varying(255)", maxLength: 255, nullable: true),
                    UnitType = table.Column<string>(type: "character varying(10)", maxLength: 10, nullable: true),
                    Price1 = table.Column<decimal>(type: "numeric(18,4)", precision: 18, scale: 4, nullable: true),
                    Price2 = table.Column<decimal>(type: "numeric(18,4)", precision: 18, scale: 4, nullable: true),
                    Price3 = table.Column<decimal>(type: "numeric(18,4)", precision: 18, scale: 4, nullable: true),
                    Price4 = table.Column<decimal>(type: "numeric(18,4)", precision: 18, scale: 4, nullable: true),
                    Price5 = table.Column<decimal>(type: "numeric(18,4)", precision: 18, scale: 4, nullable: true),
                    BuyPrice = table.Column<decimal>(type: "numeric(18,4)", precision: 18, scale: 4, nullable: true),
                    ProductBrandId = table.Column<Guid>(type: "uuid", nullable: true),
                    ProductGroupId = table.Column<Guid>(type: "uuid", nullable: true),
                    IsRetailFavorite = table.Column<bool>(type: "boolean", nullable: true),
                    ShowAtRetail = table.Column<bool>(type: "boolean", nullable: true),
                    Order = table.Column<int>(type: "integer", nullable: true),
                    BarcodeNumber = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: true),
                    AdditionalBarcodeNumbers = table.Column<string>(type: "character varying(2048)", maxLength: 2048, nullable: true),
                    ScalePriceLookUp = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: true),
                    SendToScale = table.Column<bool>(type: "boolean", nullable: true),
                    Vat = table.Column<int>(type: "integer", nullable: true),
                    BackColor = table.Column<string>(type: "character varying(30)", maxLength: 30, nullable: true),
                    ForeColor = table.Column<string>(type: "character varying(30)", maxLength: 30, nullable: true),
                    ProductCode = table.Column<string>(type: "character varying(30)", maxLength: 30, nullable: true),
                    PriceModificationDate = table.Column<DateTime>(type: "timestamp with time zone", nullable: true),
                    IsMadeInTurkey = table.Column<bool>(type: "boolean", nullable: true),
                    Remark1 = table.Column<string>(type: "character varying(250)", maxLength: 250, nullable: true),
                    Remark2 = table.Column<string>(type: "character varying(250)", maxLength: 250, nullable: true),
                    SpecialCode1 = table.Column<string>(type: "character varying(150)", maxLength: 150, nullable: true),
                    SpecialCode2 = table.Column<string>(type: "character varying(150)", maxLength: 150, nullable: true),
                    ShortName = table.Column<string>(type: "character varying(100)", maxLength: 100, nullable: true),
                    ProductStatu = table.Column<string>(type: "character varying(20)", maxLength: 20, nullable: false),
                    InternalId = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    LegacyId = table.Column<string>(type: "char(40)", nullable: true)
                },
                constraints: table =>
                {
                    // ProductBrandId and ProductGroupId get no foreign key in this block, so the
                    // database does not tie them to ProductBrands or ProductGroups rows.
                    table.PrimaryKey("PK_Products", x => x.Id);
                });

            // Each property is a name/value pair of up to 200 and 500 characters attached to a
            // product.
            migrationBuilder.CreateTable(
                name: "ProductProperties",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    ProductId = table.Column<Guid>(type: "uuid", nullable: true),
                    Name = table.Column<string>(type: "character varying(200)", maxLength: 200, nullable: true),
                    Value = table.Column<string>(type: "character varying(500)", maxLength: 500, nullable: true),
                    InternalId = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    LegacyId = table.Column<string>(type: "char(40)", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ProductProperties", x => x.Id);
                    // Deleting a product deletes its properties. ProductId is nullable, so a
                    // property with no product is allowed, and no product delete ever reaches it.
                    table.ForeignKey(
                        name: "FK_ProductProperties_Products_ProductId",
                        column: x => x.ProductId,
                        principalTable: "Products",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // PostgreSQL treats NULLs as distinct in a unique index, so two brands may not share a
            // name, but any number of brands may have none. The comparison is case-sensitive, so
            // "Red" and "RED" can both exist.
            migrationBuilder.CreateIndex(
                name: "IX_ProductBrands_BrandName",
                table: "ProductBrands",
                column: "BrandName",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_ProductBrands_InternalId",
                table: "ProductBrands",
                column: "InternalId",
                unique: true);

            // char(40) pads values with spaces to 40 characters, and trailing padding is ignored
            // when char values are compared. As a result "abc" and "abc " count as the same
            // LegacyId, while NULL LegacyIds may repeat.
            migrationBuilder.CreateIndex(
                name: "IX_ProductBrands_LegacyId",
                table: "ProductBrands",
                column: "LegacyId",
                unique: true);

            // Same rule as the brand name index: duplicate group names are refused, missing names
            // are not.
            migrationBuilder.CreateIndex(
                name: "IX_ProductGroups_GroupName",
                table: "ProductGroups",
                column: "GroupName",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_ProductGroups_InternalId",
                table: "ProductGroups",
                column: "InternalId",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_ProductGroups_LegacyId",
                table: "ProductGroups",
                column: "LegacyId",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_ProductProperties_InternalId",
                table: "ProductProperties",
                column: "InternalId",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_ProductProperties_LegacyId",
                table: "ProductProperties",
                column: "LegacyId",
                unique: true);

            // This index is not unique because one product has many properties. It serves lookups
            // of a product's properties and the cascade delete from Products.
            migrationBuilder.CreateIndex(
                name: "IX_ProductProperties_ProductId",
                table: "ProductProperties",
                column: "ProductId");

            // On Products only InternalId and LegacyId are indexed. No index is created here for
            // name, barcode or product code.
            migrationBuilder.CreateIndex(
                name: "IX_Products_InternalId",
                table: "Products",
                column: "InternalId",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_Products_LegacyId",
                table: "Products",
                column: "LegacyId",
                unique: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping a table also drops its indexes, so Down needs no DropIndex calls. Brands
            // and groups have no foreign keys to or from them, so they can be dropped first.
            migrationBuilder.DropTable(
                name: "ProductBrands");

            migrationBuilder.DropTable(
                name: "ProductGroups");

            // ProductProperties must be dropped before Products, because its foreign key
            // references Products and PostgreSQL refuses to drop a referenced table without
            // CASCADE.
            migrationBuilder.DropTable(
                name: "ProductProperties");

            migrationBuilder.DropTable(
                name: "Products");
        }
    }
}
