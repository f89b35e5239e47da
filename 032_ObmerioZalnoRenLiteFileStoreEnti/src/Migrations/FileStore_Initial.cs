/*
 * Creates the SQL Server schema for stored files: groups and the files that may belong to them,
 * with file bytes and thumbnails kept inline in the rows. Up creates FileGroups before Files so
 * the foreign key has its principal table, and Down drops them in the reverse order. In both
 * tables, InternalId is a database-filled identity with a unique index. LegacyId is optional, but
 * it must be unique when set.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Obmerio.ZalnoRen.Lite.FileStore.EntityFrameworkCore.SqlServer.Migrations
{
    /// <inheritdoc />
    public partial class FileStore_Initial : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // GroupName is required, and the unique index below makes it distinct between groups.
            // InternalId is an identity starting at 1 and stepping by 1, so the database assigns
            // it on insert.
            migrationBuilder.CreateTable(
                name: "FileGroups",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    GroupName = table.Column<string>(type: "nvarchar(100)", maxLength: 100, nullable: false),
                    Description = table.Column<string>(type: "nvarchar(500)", maxLength: 500, nullable: true),
                    GroupType = table.Column<string>(type: "nvarchar(64)", maxLength: 64, nullable: true),
                    ReferenceTable = table.Column<string>(type: "nvarchar(64)", maxLength: 64, nullable: true),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    InternalId = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    LegacyId = table.Column<string>(type: "char(40)", nullable: true)
                },
                constraints: table =>
                {
                    // Id is a client-supplied Guid key, separate from the database-generated
                    // InternalId.
                    table.PrimaryKey("PK_FileGroups", x => x.Id);
                });

            // FileContent and ThumbnailContent are varbinary(max) columns in the row itself.
            // FileSize is a separate required int that no constraint ties to the content length.
            // FileGroupId is nullable, so a file can exist without a group.
            migrationBuilder.CreateTable(
                name: "Files",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    FileGroupId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    FileTitle = table.Column<string>(type: "nvarchar(255)", maxLength: 255, nullable: true),
                    FileName = table.Column<string>(type: "nvarchar(255)", maxLength: 255, nullable: true),
                    FileDescription = table.Column<string>(type: "nvarchar(255)", maxLength: 255, nullable: true),
                    FileContent = table.Column<byte[]>(type: "varbinary(max)", nullable: true),
                    FileSize = table.Column<int>(type: "int", nullable: false),
                    MimeType = table.Column<string>(type: "nvarchar(128)", maxLength: 128, nullable: true),
                    FileExtension = table.Column<string>(type: "nvarchar(64)", maxLength: 64, nullable: true),
                    FileModificationTime = table.Column<DateTime>(type: "datetime2", nullable: true),
                    ReferenceTable = table.Column<string>(type: "nvarchar(64)", maxLength: 64, nullable: true),
                    UserName = table.Column<string>(type: "nvarchar(256)", maxLength: 256, nullable: true),
                    ReferenceId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DisplayOrder = table.Column<int>(type: "int", nullable: true),
                    IsDefault = table.Column<bool>(type: "bit", nullable: false),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    ThumbnailContent = table.Column<byte[]>(type: "varbinary(max)", nullable: true),
                    InternalId = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    LegacyId = table.Column<string>(type: "char(40)", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Files", x => x.Id);
                    // SetNull: deleting a group keeps its files and clears their FileGroupId. This
                    // is possible only because that column is nullable.
                    table.ForeignKey(
                        name: "FK_Files_FileGroups_FileGroupId",
                        column: x => x.FileGroupId,
                        principalTable: "FileGroups",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.SetNull);
                });

            // Two groups with the same name fail to insert. The comparison follows the column's
            // collation, so whether case matters depends on the database's setting.
            migrationBuilder.CreateIndex(
                name: "IX_FileGroups_GroupName",
                table: "FileGroups",
                column: "GroupName",
                unique: true);

            // Identity values are already unique, and this index also enforces that if values are
            // ever inserted explicitly.
            migrationBuilder.CreateIndex(
                name: "IX_FileGroups_InternalId",
                table: "FileGroups",
                column: "InternalId",
                unique: true);

            // SQL Server treats NULLs as equal in a unique index. The filter is what lets many
            // groups leave LegacyId null while non-null values stay unique.
            migrationBuilder.CreateIndex(
                name: "IX_FileGroups_LegacyId",
                table: "FileGroups",
                column: "LegacyId",
                unique: true,
                filter: "[LegacyId] IS NOT NULL");

            // Indexes the foreign key for listing the files of a group and for the SetNull update
            // when a group is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_Files_FileGroupId",
                table: "Files",
                column: "FileGroupId");

            // Same identity uniqueness rule as on FileGroups.
            migrationBuilder.CreateIndex(
                name: "IX_Files_InternalId",
                table: "Files",
                column: "InternalId",
                unique: true);

            // The same filter as on FileGroups, so files without a LegacyId do not collide with
            // each other.
            migrationBuilder.CreateIndex(
                name: "IX_Files_LegacyId",
                table: "Files",
                column: "LegacyId",
                unique: true,
                filter: "[LegacyId] IS NOT NULL");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Files go first because their foreign key references FileGroups.
            migrationBuilder.DropTable(
                name: "Files");

            migrationBuilder.DropTable(
                name: "FileGroups");
        }
    }
}
