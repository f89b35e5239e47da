/*
 * Creates the SQL Server schema for customer groups, customers, customer activities, customer
 * properties and customer transactions, with keys, foreign keys and indexes. Up creates
 * CustomerGroups before Customers, and Customers before CustomerActivities and CustomerProperties,
 * since each foreign key needs its principal table to exist; all indexes follow the tables. Every
 * table has a uniqueidentifier Id primary key, an int InternalId identity and a nullable char(40)
 * LegacyId, each of the last two under a unique index. Down drops the tables in reverse dependency
 * order.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Obmerio.ZalnoRen.Lite.Customer.EntityFrameworkCore.SqlServer.Migrations
{
    /// <inheritdoc />
    public partial class Customers_Initial : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // CustomerGroups has no foreign keys, so it is created first. The SqlServer:Identity
            // annotation of "1, 1" makes InternalId an IDENTITY that starts at 1 and rises by 1.
            // SQL Server fills it on insert and rejects an explicit value unless IDENTITY_INSERT
            // is on for the table. A rolled-back insert still uses up its number, so gaps can
            // appear.
            migrationBuilder.CreateTable(
                name: "CustomerGroups",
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
                    // Id has no database default, so inserts must carry the Guid. SQL Server makes
                    // a primary key the clustered index unless told otherwise, so rows are stored
                    // in Id order.
                    table.PrimaryKey("PK_CustomerGroups", x => x.Id);
                });

            // CustomerId has neither a foreign key nor an index here, so SQL Server accepts any
            // value, and deleting a customer leaves its transactions. Debt and Receivable are
            // decimal(18,4): 14 digits before the point and 4 after, so 12345678901234.5678 fits
            // and a 15-digit integer part overflows. datetime2 keeps no offset, so DocumentDate
            // carries no time zone.
            migrationBuilder.CreateTable(
                name: "CustomerTransactions",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CustomerId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    TransactionType = table.Column<string>(type: "nvarchar(36)", maxLength: 36, nullable: true),
                    DocumentNumber = table.Column<string>(type: "nvarchar(255)", maxLength: 255, nullable: true),
                    DocumentDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                    Debt = table.Column<decimal>(type: "decimal(18,4)", precision: 18, scale: 4, nullable: true),
                    Receivable = table.Column<decimal>(type: "decimal(18,4)", precision: 18, scale: 4, nullable: true),
                    Remark = table.Column<string>(type: "nvarchar(255)", maxLength: 255, nullable: true),
                    ReceiptId = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: true),
                    InternalId = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    LegacyId = table.Column<string>(type: "char(40)", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CustomerTransactions", x => x.Id);
                });

            // Customers follows CustomerGroups, which CustomerGroupId references. nvarchar columns
            // store Unicode text up to the given length, and Address and Notes use nvarchar(max)
            // with no fixed limit. NationalIdentifier is a bigint, so leading zeros are not
            // stored. ProvinceId and DistrictId have no foreign key in this migration.
            migrationBuilder.CreateTable(
                name: "Customers",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CustomerGroupId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CustomerCode = table.Column<string>(type: "nvarchar(255)", maxLength: 255, nullable: true),
                    CustomerName = table.Column<string>(type: "nvarchar(255)", maxLength: 255, nullable: true),
                    CustomerType = table.Column<string>(type: "nvarchar(20)", maxLength: 20, nullable: true),
                    CustomerLegalType = table.Column<string>(type: "nvarchar(20)", maxLength: 20, nullable: true),
                    CustomerLegalEntityType = table.Column<string>(type: "nvarchar(40)", maxLength: 40, nullable: true),
                    CustomerStatu = table.Column<string>(type: "nvarchar(20)", maxLength: 20, nullable: true),
                    MobilePhone = table.Column<string>(type: "nvarchar(255)", maxLength: 255, nullable: true),
                    PhoneNumber = table.Column<string>(type: "nvarchar(255)", maxLength: 255, nullable: true),
                    PhoneNumber2 = table.Column<string>(type: "nvarchar(255)", maxLength: 255, nullable: true),
                    FaxNumber = table.Column<string>(type: "nvarchar(255)", maxLength: 255, nullable: true),
                    EmailAddress = table.Column<string>(type: "nvarchar(255)", maxLength: 255, nullable: true),
                    WebAddress = table.Column<string>(type: "nvarchar(255)", maxLength: 255, nullable: true),
                    ContactPerson = table.Column<string>(type: "nvarchar(255)", maxLength: 255, nullable: true),
                    NationalIdentifier = table.Column<long>(type: "bigint", nullable: true),
                    Address = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    ProvinceId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DistrictId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    Coordinates = table.Column<string>(type: "nvarchar(255)", maxLength: 255, nullable: true),
                    Notes = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    CompanyName = table.Column<string>(type: "nvarchar(255)", maxLength: 255, nullable: true),
                    TaxOffice = table.Column<string>(type: "nvarchar(55)", maxLength: 55, nullable: true),
                    TaxNumber = table.Column<string>(type: "nvarchar(55)", maxLength: 55, nullable: true),
                    BankName = table.Column<string>(type: "nvarchar(90)", maxLength: 90, nullable: true),
                    BankBranchName = table.Column<string>(type: "nvarchar(55)", maxLength: 55, nullable: true),
                    BankAccountNumber = table.Column<string>(type: "nvarchar(255)", maxLength: 255, nullable: true),
                    Iban = table.Column<string>(type: "nvarchar(255)", maxLength: 255, nullable: true),
                    AddedToBlackListDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                    SendFraudInfoDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                    InternalId = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    LegacyId = table.Column<string>(type: "char(40)", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Customers", x => x.Id);
                    // Deleting a group keeps its customers and sets their CustomerGroupId to null.
                    table.ForeignKey(
                        name: "FK_Customers_CustomerGroups_CustomerGroupId",
                        column: x => x.CustomerGroupId,
                        principalTable: "CustomerGroups",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.SetNull);
                });

            // CustomerActivities follows Customers, which it references, and refers to itself
            // through ParentActivityId to link parent and child activities.
            migrationBuilder.CreateTable(
                name: "CustomerActivities",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CustomerId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ParentActivityId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ActivityType = table.Column<string>(type: "nvarchar(30)", maxLength: 30, nullable: true),
                    ActivityCarriedWith = table.Column<string>(type: "nvarchar(255)", maxLength: 255, nullable: true),
                    ActivityStatus = table.Column<string>(type: "nvarchar(30)", maxLength: 30, nullable: true),
                    Title = table.Column<string>(type: "nvarchar(500)", maxLength: 500, nullable: true),
                    Description = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    ActivityDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                    UserName = table.Column<string>(type: "nvarchar(255)", maxLength: 255, nullable: true),
                    InternalId = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    LegacyId = table.Column<string>(type: "char(40)", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CustomerActivities", x => x.Id);
                    // No onDelete means no action: deleting an activity with children fails until
                    // they are removed or re-parented. SQL Server rejects cascade or set-null
                    // actions on a self-referencing key as possible cycles, so this key cannot
                    // take those rules.
                    table.ForeignKey(
                        name: "FK_CustomerActivities_CustomerActivities_ParentActivityId",
                        column: x => x.ParentActivityId,
                        principalTable: "CustomerActivities",
                        principalColumn: "Id");
                    // Deleting a customer keeps its activities, with CustomerId set to null.
                    table.ForeignKey(
                        name: "FK_CustomerActivities_Customers_CustomerId",
                        column: x => x.CustomerId,
                        principalTable: "Customers",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.SetNull);
                });

            // CustomerProperties stores name and value pairs per customer, with Value as
            // nvarchar(max); no constraint makes Name unique per customer.
            migrationBuilder.CreateTable(
                name: "CustomerProperties",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CustomerId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    Name = table.Column<string>(type: "nvarchar(255)", maxLength: 255, nullable: true),
                    Value = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    InternalId = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    LegacyId = table.Column<string>(type: "char(40)", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CustomerProperties", x => x.Id);
                    // Cascade deletes a customer's properties along with the customer.
                    table.ForeignKey(
                        name: "FK_CustomerProperties_Customers_CustomerId",
                        column: x => x.CustomerId,
                        principalTable: "Customers",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Non-unique index for filtering and ordering activities by date.
            migrationBuilder.CreateIndex(
                name: "IX_CustomerActivities_ActivityDate",
                table: "CustomerActivities",
                column: "ActivityDate");

            // SQL Server does not index foreign key columns on its own; this index serves lookups
            // of a customer's activities and the set-null update run when a customer is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_CustomerActivities_CustomerId",
                table: "CustomerActivities",
                column: "CustomerId");

            // InternalId is non-nullable, so its unique index needs no filter.
            migrationBuilder.CreateIndex(
                name: "IX_CustomerActivities_InternalId",
                table: "CustomerActivities",
                column: "InternalId",
                unique: true);

            // A plain unique index in SQL Server allows just one NULL, so the IS NOT NULL filter
            // limits uniqueness to rows that have a LegacyId. Any number of activities may lack
            // one, while two with 'A1' conflict. char(40) is padded and trailing spaces are
            // ignored in comparison, so 'A1' and 'A1 ' also conflict.
            migrationBuilder.CreateIndex(
                name: "IX_CustomerActivities_LegacyId",
                table: "CustomerActivities",
                column: "LegacyId",
                unique: true,
                filter: "[LegacyId] IS NOT NULL");

            // Serves finding an activity's children and the no-action check when an activity is
            // deleted.
            migrationBuilder.CreateIndex(
                name: "IX_CustomerActivities_ParentActivityId",
                table: "CustomerActivities",
                column: "ParentActivityId");

            // Filtered like the LegacyId indexes, so many groups may have no name. Whether 'Gold'
            // and 'gold' conflict depends on the database collation; under a case-insensitive one
            // they do.
            migrationBuilder.CreateIndex(
                name: "IX_CustomerGroups_GroupName",
                table: "CustomerGroups",
                column: "GroupName",
                unique: true,
                filter: "[GroupName] IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_CustomerGroups_InternalId",
                table: "CustomerGroups",
                column: "InternalId",
                unique: true);

            // Several groups may lack a LegacyId, while equal non-null values conflict.
            migrationBuilder.CreateIndex(
                name: "IX_CustomerGroups_LegacyId",
                table: "CustomerGroups",
                column: "LegacyId",
                unique: true,
                filter: "[LegacyId] IS NOT NULL");

            // Serves loading a customer's properties and the cascade delete when a customer is
            // removed.
            migrationBuilder.CreateIndex(
                name: "IX_CustomerProperties_CustomerId",
                table: "CustomerProperties",
                column: "CustomerId");

            migrationBuilder.CreateIndex(
                name: "IX_CustomerProperties_InternalId",
                table: "CustomerProperties",
                column: "InternalId",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_CustomerProperties_LegacyId",
                table: "CustomerProperties",
                column: "LegacyId",
                unique: true,
                filter: "[LegacyId] IS NOT NULL");

            // Supports finding a group's customers and the set-null update when a group is
            // deleted.
            migrationBuilder.CreateIndex(
                name: "IX_Customers_CustomerGroupId",
                table: "Customers",
                column: "CustomerGroupId");

            migrationBuilder.CreateIndex(
                name: "IX_Customers_InternalId",
                table: "Customers",
                column: "InternalId",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_Customers_LegacyId",
                table: "Customers",
                column: "LegacyId",
                unique: true,
                filter: "[LegacyId] IS NOT NULL");

            // CustomerTransactions gets no CustomerId index, only the unique InternalId and
            // LegacyId indexes.
            migrationBuilder.CreateIndex(
                name: "IX_CustomerTransactions_InternalId",
                table: "CustomerTransactions",
                column: "InternalId",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_CustomerTransactions_LegacyId",
                table: "CustomerTransactions",
                column: "LegacyId",
                unique: true,
                filter: "[LegacyId] IS NOT NULL");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down drops CustomerActivities first, as it references Customers and itself.
            migrationBuilder.DropTable(
                name: "CustomerActivities");

            // CustomerProperties also references Customers, so it goes before it.
            migrationBuilder.DropTable(
                name: "CustomerProperties");

            // CustomerTransactions has no foreign keys, so its position does not matter.
            migrationBuilder.DropTable(
                name: "CustomerTransactions");

            // Customers is dropped once nothing references it, and before the CustomerGroups table
            // it references.
            migrationBuilder.DropTable(
                name: "Customers");

            // Dropping a table removes its indexes and constraints with it, so no separate index
            // drops are needed.
            migrationBuilder.DropTable(
                name: "CustomerGroups");
        }
    }
}
