/*
 * Creates the SQL Server tables for users and their permissions, and drops them again. Up builds
 * Users before UserPermissions, which points at it, and then indexes the natural keys. Down
 * removes the permissions table first. Several unique indexes carry a filter so that rows with
 * null values stay out of them.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Obmerio.ZalnoRen.Lite.Identity.EntityFrameworkCore.SqlServer.Migrations
{
    /// <inheritdoc />
    public partial class Identity_Initial : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // InternalId is an identity column seeded at 1 with step 1, so the first user gets 1
            // and the next gets 2. UserStatu is the only required text column.
            migrationBuilder.CreateTable(
                name: "Users",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    UserName = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: true),
                    Password = table.Column<string>(type: "nvarchar(20)", maxLength: 20, nullable: true),
                    FullName = table.Column<string>(type: "nvarchar(100)", maxLength: 100, nullable: true),
                    UserPicture = table.Column<byte[]>(type: "varbinary(max)", nullable: true),
                    LastLoginDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                    UserStatu = table.Column<string>(type: "nvarchar(20)", maxLength: 20, nullable: false),
                    InternalId = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    LegacyId = table.Column<string>(type: "char(40)", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Users", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "UserPermissions",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    UserId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Name = table.Column<string>(type: "nvarchar(100)", maxLength: 100, nullable: true),
                    IsAllowed = table.Column<bool>(type: "bit", nullable: false),
                    InternalId = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    LegacyId = table.Column<string>(type: "char(40)", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_UserPermissions", x => x.Id);
                    // Cascade means that deleting a user row also deletes all of that user's
                    // permission rows.
                    table.ForeignKey(
                        name: "FK_UserPermissions_Users_UserId",
                        column: x => x.UserId,
                        principalTable: "Users",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateIndex(
                name: "IX_UserPermissions_InternalId",
                table: "UserPermissions",
                column: "InternalId",
                unique: true);

            // SQL Server treats nulls as equal in a unique index, so without this filter a second
            // row with no LegacyId would be rejected. The filter leaves those rows out of the
            // index.
            migrationBuilder.CreateIndex(
                name: "IX_UserPermissions_LegacyId",
                table: "UserPermissions",
                column: "LegacyId",
                unique: true,
                filter: "[LegacyId] IS NOT NULL");

            // A permission name may occur once per user. User A and user B may both hold the same
            // name, but A cannot hold it twice. Rows with a null Name are not checked.
            migrationBuilder.CreateIndex(
                name: "IX_UserPermissions_UserId_Name",
                table: "UserPermissions",
                columns: new[] { "UserId", "Name" },
                unique: true,
                filter: "[Name] IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_Users_InternalId",
                table: "Users",
                column: "InternalId",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_Users_LegacyId",
                table: "Users",
                column: "LegacyId",
                unique: true,
                filter: "[LegacyId] IS NOT NULL");

            // User names are unique across the table when present, and any number of users may
            // have a null UserName.
            migrationBuilder.CreateIndex(
                name: "IX_Users_UserName",
                table: "Users",
                column: "UserName",
                unique: true,
                filter: "[UserName] IS NOT NULL");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // UserPermissions is dropped first because its foreign key references Users.
            migrationBuilder.DropTable(
                name: "UserPermissions");

            migrationBuilder.DropTable(
                name: "Users");
        }
    }
}
