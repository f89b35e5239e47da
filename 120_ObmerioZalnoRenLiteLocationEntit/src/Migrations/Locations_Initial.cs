/*
 * Builds the SQL Server schema for a two-level location hierarchy. Up creates Provinces, then
 * Districts with a foreign key to it, then the indexes that make codes, internal ids and legacy
 * ids unique. Down removes both tables in reverse dependency order. Both tables share the same
 * column pattern: a Guid key, an identity InternalId, a fixed-width char(40) LegacyId and nullable
 * dates. Each index and the foreign key refer to tables created earlier in Up.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Obmerio.ZalnoRen.Lite.Location.EntityFrameworkCore.SqlServer.Migrations
{
    /// <inheritdoc />
    public partial class Locations_Initial : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Id has no database default, so every insert must supply the Guid. InternalId is the
            // only value SQL Server generates here, as an identity that starts at 1 and rises by 1
            // (1, 2, 3...), independent of Id.
            migrationBuilder.CreateTable(
                name: "Provinces",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Code = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: true),
                    Name = table.Column<string>(type: "nvarchar(255)", maxLength: 255, nullable: true),
                    ExternalCode = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    ProvinceStatu = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    Description = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                    UpdatedDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                    InternalId = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    LegacyId = table.Column<string>(type: "char(40)", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Provinces", x => x.Id);
                });

            // Created after Provinces because its ProvinceId foreign key needs the principal table
            // to exist.
            migrationBuilder.CreateTable(
                name: "Districts",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    ProvinceId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Code = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: true),
                    Name = table.Column<string>(type: "nvarchar(255)", maxLength: 255, nullable: true),
                    ExternalCode = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    IsCentral = table.Column<bool>(type: "bit", nullable: false),
                    DistrictStatu = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    Description = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                    UpdatedDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                    InternalId = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    LegacyId = table.Column<string>(type: "char(40)", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Districts", x => x.Id);
                    // Restrict makes SQL Server reject deleting a province that still has
                    // districts, so those districts must be removed or moved first.
                    table.ForeignKey(
                        name: "FK_Districts_Provinces_ProvinceId",
                        column: x => x.ProvinceId,
                        principalTable: "Provinces",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            migrationBuilder.CreateIndex(
                name: "IX_Districts_InternalId",
                table: "Districts",
                column: "InternalId",
                unique: true);

            // SQL Server treats NULLs as equal in a unique index, so without the IS NOT NULL
            // filter only one row could lack a LegacyId. With the filter any number can be null,
            // while non-null values stay unique.
            migrationBuilder.CreateIndex(
                name: "IX_Districts_LegacyId",
                table: "Districts",
                column: "LegacyId",
                unique: true,
                filter: "[LegacyId] IS NOT NULL");

            // Codes are unique per province, not globally. Two districts coded 01 under different
            // provinces are accepted, a second 01 under the same province fails, and null codes
            // are never checked.
            migrationBuilder.CreateIndex(
                name: "IX_Districts_ProvinceId_Code",
                table: "Districts",
                columns: new[] { "ProvinceId", "Code" },
                unique: true,
                filter: "[Code] IS NOT NULL");

            // Plain index, so the same district name can repeat inside one province.
            migrationBuilder.CreateIndex(
                name: "IX_Districts_ProvinceId_Name",
                table: "Districts",
                columns: new[] { "ProvinceId", "Name" });

            // Unlike district codes, province codes must be unique across the whole table.
            migrationBuilder.CreateIndex(
                name: "IX_Provinces_Code",
                table: "Provinces",
                column: "Code",
                unique: true,
                filter: "[Code] IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_Provinces_InternalId",
                table: "Provinces",
                column: "InternalId",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_Provinces_LegacyId",
                table: "Provinces",
                column: "LegacyId",
                unique: true,
                filter: "[LegacyId] IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_Provinces_Name",
                table: "Provinces",
                column: "Name");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Districts goes first because its foreign key to Provinces would block dropping
            // Provinces while it exists.
            migrationBuilder.DropTable(
                name: "Districts");

            migrationBuilder.DropTable(
                name: "Provinces");
        }
    }
}
