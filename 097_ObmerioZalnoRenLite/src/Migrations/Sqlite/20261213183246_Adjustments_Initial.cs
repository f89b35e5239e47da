/*
 * Builds the first SQLite schema for adjustments, with the same two tables, foreign key and
 * indexes as the other providers. SQLite stores Guids, dates and strings as TEXT and the logo as
 * BLOB. InternalId has no identity setting, so the database does not number rows itself. Up
 * creates the parent table first and Down drops the child first.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Obmerio.ZalnoRen.Lite.Adjustment.EntityFrameworkCore.Sqlite.Migrations
{
    /// <inheritdoc />
    public partial class Adjustments_Initial : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // SQLite does not enforce the declared TEXT lengths, so a limit such as Address's 100
            // characters is not checked by the database.
            migrationBuilder.CreateTable(
                name: "Adjustments",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    BusinessName = table.Column<string>(type: "TEXT", maxLength: 200, nullable: true),
                    CompanyName = table.Column<string>(type: "TEXT", maxLength: 250, nullable: true),
                    CompanyLogo = table.Column<byte[]>(type: "BLOB", nullable: true),
                    TaxOffice = table.Column<string>(type: "TEXT", maxLength: 50, nullable: true),
                    TaxNumber = table.Column<string>(type: "TEXT", maxLength: 50, nullable: true),
                    MersisNumber = table.Column<string>(type: "TEXT", maxLength: 100, nullable: true),
                    EmailAddress = table.Column<string>(type: "TEXT", maxLength: 150, nullable: true),
                    WebAddress = table.Column<string>(type: "TEXT", maxLength: 150, nullable: true),
                    PhoneNumber = table.Column<string>(type: "TEXT", maxLength: 100, nullable: true),
                    PhoneNumber2 = table.Column<string>(type: "TEXT", maxLength: 100, nullable: true),
                    Address = table.Column<string>(type: "TEXT", maxLength: 100, nullable: true),
                    CompanyId = table.Column<Guid>(type: "TEXT", nullable: true),
                    ApplicationDate = table.Column<DateTime>(type: "TEXT", nullable: true),
                    ProvinceId = table.Column<Guid>(type: "TEXT", nullable: true),
                    DistrictId = table.Column<Guid>(type: "TEXT", nullable: true),
                    Coordinates = table.Column<string>(type: "TEXT", maxLength: 100, nullable: true),
                    InternalId = table.Column<int>(type: "INTEGER", nullable: false),
                    LegacyId = table.Column<string>(type: "char(40)", nullable: true)
                },
                constraints: table =>
                {
                    // The TEXT key has no default, so each row needs its Id set before insert.
                    table.PrimaryKey("PK_Adjustments", x => x.Id);
                });

            // AdjustmentId may be null, leaving a property row without an adjustment.
            migrationBuilder.CreateTable(
                name: "AdjustmentProperties",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    AdjustmentId = table.Column<Guid>(type: "TEXT", nullable: true),
                    Name = table.Column<string>(type: "TEXT", maxLength: 200, nullable: true),
                    Value = table.Column<string>(type: "TEXT", maxLength: 500, nullable: true),
                    InternalId = table.Column<int>(type: "INTEGER", nullable: false),
                    LegacyId = table.Column<string>(type: "char(40)", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_AdjustmentProperties", x => x.Id);
                    // The cascade delete is carried out only while foreign key enforcement is on
                    // for the SQLite connection.
                    table.ForeignKey(
                        name: "FK_AdjustmentProperties_Adjustments_AdjustmentId",
                        column: x => x.AdjustmentId,
                        principalTable: "Adjustments",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Non-unique, as many properties can share one adjustment; it backs lookups by
            // AdjustmentId.
            migrationBuilder.CreateIndex(
                name: "IX_AdjustmentProperties_AdjustmentId",
                table: "AdjustmentProperties",
                column: "AdjustmentId");

            // With no identity setting, InternalId values come from the application, and the
            // SQLite runtime factory adds UseZalnoRenInternalIdGeneration. This index rejects two
            // rows with the same number, including two left at 0.
            migrationBuilder.CreateIndex(
                name: "IX_AdjustmentProperties_InternalId",
                table: "AdjustmentProperties",
                column: "InternalId",
                unique: true);

            // SQLite treats NULLs as distinct in a unique index, so rows without a LegacyId do not
            // collide and no filter is needed.
            migrationBuilder.CreateIndex(
                name: "IX_AdjustmentProperties_LegacyId",
                table: "AdjustmentProperties",
                column: "LegacyId",
                unique: true);

            // Adjustments follows the same InternalId rule: every row needs a distinct number
            // before it is saved.
            migrationBuilder.CreateIndex(
                name: "IX_Adjustments_InternalId",
                table: "Adjustments",
                column: "InternalId",
                unique: true);

            // Set LegacyId values must differ; NULLs may repeat.
            migrationBuilder.CreateIndex(
                name: "IX_Adjustments_LegacyId",
                table: "Adjustments",
                column: "LegacyId",
                unique: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The child table is dropped before the table its foreign key references.
            migrationBuilder.DropTable(
                name: "AdjustmentProperties");

            migrationBuilder.DropTable(
                name: "Adjustments");
        }
    }
}
