/*
 * Creates the SQL Server schema for campaigns in Up and removes it in Down: a Campaigns table, six
 * child tables tied to it by CampaignId, and the indexes over all seven. Up must create Campaigns
 * before the others, because each child table's foreign key names it as the principal table, and
 * the indexes come only after every table exists. Every table follows the same pattern: a Guid Id
 * primary key, an identity InternalId with its own unique index, and a nullable char(40) LegacyId
 * with a filtered unique index. Down undoes this by dropping the six child tables before
 * Campaigns.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Obmerio.ZalnoRen.Lite.Campaign.EntityFrameworkCore.SqlServer.src.Migrations
{
    /// <inheritdoc />
    public partial class Campaigns_Initial : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Parent of the other six tables, with no foreign key of its own. Code and Name may be
            // null here, while CampaignStatu, CampaignTypeCode, CombinationBehaviorCode and
            // ApplicationCountMode are required strings of at most 30 characters. The three Max
            // columns are nullable ints, so a row can leave any of those limits unset.
            migrationBuilder.CreateTable(
                name: "Campaigns",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Code = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: true),
                    Name = table.Column<string>(type: "nvarchar(200)", maxLength: 200, nullable: true),
                    CampaignStatu = table.Column<string>(type: "nvarchar(30)", maxLength: 30, nullable: false),
                    CampaignTypeCode = table.Column<string>(type: "nvarchar(30)", maxLength: 30, nullable: false),
                    StartDate = table.Column<DateTime>(type: "datetime2", nullable: false),
                    EndDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                    Priority = table.Column<int>(type: "int", nullable: false),
                    CombinationBehaviorCode = table.Column<string>(type: "nvarchar(30)", maxLength: 30, nullable: false),
                    ApplicationCountMode = table.Column<string>(type: "nvarchar(30)", maxLength: 30, nullable: false),
                    MaxApplicationsPerDocument = table.Column<int>(type: "int", nullable: true),
                    MaxUsageCount = table.Column<int>(type: "int", nullable: true),
                    MaxUsagePerCustomer = table.Column<int>(type: "int", nullable: true),
                    Description = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                    UpdatedDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                    InternalId = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    LegacyId = table.Column<string>(type: "char(40)", nullable: true)
                },
                constraints: table =>
                {
                    // The Guid Id, not the identity InternalId, is the key that every child
                    // table's CampaignId column refers to.
                    table.PrimaryKey("PK_Campaigns", x => x.Id);
                });

            // Each action row belongs to exactly one campaign through the required CampaignId.
            // ValueDecimal and MaxDiscountAmount are decimal(18,4), which allows at most 14 digits
            // before the point and 4 after it, so 99999999999999.9999 is the largest value they
            // can hold.
            migrationBuilder.CreateTable(
                name: "CampaignActions",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CampaignId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    ActionTypeCode = table.Column<string>(type: "nvarchar(30)", maxLength: 30, nullable: false),
                    TargetLevelCode = table.Column<string>(type: "nvarchar(30)", maxLength: 30, nullable: false),
                    ValueDecimal = table.Column<decimal>(type: "decimal(18,4)", precision: 18, scale: 4, nullable: true),
                    GiftProductId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    MaxDiscountAmount = table.Column<decimal>(type: "decimal(18,4)", precision: 18, scale: 4, nullable: true),
                    RoundingRuleCode = table.Column<string>(type: "nvarchar(30)", maxLength: 30, nullable: true),
                    InternalId = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    LegacyId = table.Column<string>(type: "char(40)", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CampaignActions", x => x.Id);
                    // Cascade means deleting a Campaigns row also deletes its actions, so code
                    // that removes a campaign does not need to delete them first.
                    table.ForeignKey(
                        name: "FK_CampaignActions_Campaigns_CampaignId",
                        column: x => x.CampaignId,
                        principalTable: "Campaigns",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // RequiredQuantity is a required decimal(18,4), so fractional quantities such as 1.5
            // can be stored. TargetEntityType and TargetEntityId name a row elsewhere without a
            // foreign key, so the database does not check that this target exists.
            migrationBuilder.CreateTable(
                name: "CampaignBundleItems",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CampaignId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    TargetEntityType = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: false),
                    TargetEntityId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    RequiredQuantity = table.Column<decimal>(type: "decimal(18,4)", precision: 18, scale: 4, nullable: false),
                    InternalId = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    LegacyId = table.Column<string>(type: "char(40)", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CampaignBundleItems", x => x.Id);
                    // Cascade here as well: a campaign's bundle items are deleted along with it.
                    table.ForeignKey(
                        name: "FK_CampaignBundleItems_Campaigns_CampaignId",
                        column: x => x.CampaignId,
                        principalTable: "Campaigns",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // GroupNo is required, while OperatorCode and both value columns are nullable. A row
            // can therefore carry a decimal value, a text value, both or neither, and the schema
            // does not enforce any one of these.
            migrationBuilder.CreateTable(
                name: "CampaignConditions",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CampaignId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    ConditionTypeCode = table.Column<string>(type: "nvarchar(30)", maxLength: 30, nullable: false),
                    OperatorCode = table.Column<string>(type: "nvarchar(30)", maxLength: 30, nullable: true),
                    ValueDecimal = table.Column<decimal>(type: "decimal(18,4)", precision: 18, scale: 4, nullable: true),
                    ValueText = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    TargetEntityType = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: true),
                    TargetEntityId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    GroupNo = table.Column<int>(type: "int", nullable: false),
                    InternalId = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    LegacyId = table.Column<string>(type: "char(40)", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CampaignConditions", x => x.Id);
                    // Conditions are deleted together with their campaign.
                    table.ForeignKey(
                        name: "FK_CampaignConditions_Campaigns_CampaignId",
                        column: x => x.CampaignId,
                        principalTable: "Campaigns",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Code is required here (nvarchar(100)), unlike Campaigns.Code, and that is why its
            // unique index below needs no filter. UsageCount is required while MaxUsageCount may
            // be null, and no check constraint relates the two, so the database does not stop
            // UsageCount from going past the maximum.
            migrationBuilder.CreateTable(
                name: "CampaignCoupons",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CampaignId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Code = table.Column<string>(type: "nvarchar(100)", maxLength: 100, nullable: false),
                    MaxUsageCount = table.Column<int>(type: "int", nullable: true),
                    UsageCount = table.Column<int>(type: "int", nullable: false),
                    StartDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                    EndDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                    CouponStatu = table.Column<string>(type: "nvarchar(30)", maxLength: 30, nullable: false),
                    InternalId = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    LegacyId = table.Column<string>(type: "char(40)", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CampaignCoupons", x => x.Id);
                    // Deleting a campaign also deletes its coupons.
                    table.ForeignKey(
                        name: "FK_CampaignCoupons_Campaigns_CampaignId",
                        column: x => x.CampaignId,
                        principalTable: "Campaigns",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // ScopeTypeCode and IncludeOrExcludeCode are required, but both target columns are
            // nullable. A scope row can therefore name a type with no specific target, or no
            // target at all.
            migrationBuilder.CreateTable(
                name: "CampaignScopes",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CampaignId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    ScopeTypeCode = table.Column<string>(type: "nvarchar(30)", maxLength: 30, nullable: false),
                    TargetEntityType = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: true),
                    TargetEntityId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    IncludeOrExcludeCode = table.Column<string>(type: "nvarchar(30)", maxLength: 30, nullable: false),
                    InternalId = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    LegacyId = table.Column<string>(type: "char(40)", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CampaignScopes", x => x.Id);
                    table.ForeignKey(
                        name: "FK_CampaignScopes_Campaigns_CampaignId",
                        column: x => x.CampaignId,
                        principalTable: "Campaigns",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // CampaignCode and CampaignName are stored next to CampaignId, so they keep whatever
            // was written on insert, and nothing in the schema updates them when the campaign
            // changes. CouponCode is plain text and not a foreign key to CampaignCoupons, so it is
            // not checked against existing coupons.
            migrationBuilder.CreateTable(
                name: "CampaignUsages",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CampaignId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CampaignCode = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: true),
                    CampaignName = table.Column<string>(type: "nvarchar(200)", maxLength: 200, nullable: true),
                    SourceTypeCode = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: true),
                    SourceId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    SourceLineId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CustomerId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CouponCode = table.Column<string>(type: "nvarchar(100)", maxLength: 100, nullable: true),
                    UsageDate = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DiscountAmount = table.Column<decimal>(type: "decimal(18,4)", precision: 18, scale: 4, nullable: false),
                    ApplicationCount = table.Column<int>(type: "int", nullable: false),
                    GiftProductId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    AppliedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    InternalId = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    LegacyId = table.Column<string>(type: "char(40)", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CampaignUsages", x => x.Id);
                    // Unlike the other five child tables, this one uses Restrict. Deleting a
                    // campaign that still has usage rows fails with a foreign key error instead of
                    // removing them, so those rows must be deleted or moved before the campaign
                    // can go.
                    table.ForeignKey(
                        name: "FK_CampaignUsages_Campaigns_CampaignId",
                        column: x => x.CampaignId,
                        principalTable: "Campaigns",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // Indexes the foreign key column so that finding, or cascade-deleting, a campaign's
            // actions can seek instead of scanning the whole table.
            migrationBuilder.CreateIndex(
                name: "IX_CampaignActions_CampaignId",
                table: "CampaignActions",
                column: "CampaignId");

            // Unique over the identity column. An identity does not enforce uniqueness by itself,
            // because explicit inserts or a reseed can repeat a value, so this index rejects
            // duplicates.
            migrationBuilder.CreateIndex(
                name: "IX_CampaignActions_InternalId",
                table: "CampaignActions",
                column: "InternalId",
                unique: true);

            // Unique only among non-null values: the filter lets any number of rows have no
            // LegacyId, while a second row with the same LegacyId is rejected. Because char(40)
            // pads shorter values with spaces and SQL Server ignores trailing spaces when
            // comparing, 'A' and 'A ' count as the same value.
            migrationBuilder.CreateIndex(
                name: "IX_CampaignActions_LegacyId",
                table: "CampaignActions",
                column: "LegacyId",
                unique: true,
                filter: "[LegacyId] IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_CampaignBundleItems_CampaignId",
                table: "CampaignBundleItems",
                column: "CampaignId");

            migrationBuilder.CreateIndex(
                name: "IX_CampaignBundleItems_InternalId",
                table: "CampaignBundleItems",
                column: "InternalId",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_CampaignBundleItems_LegacyId",
                table: "CampaignBundleItems",
                column: "LegacyId",
                unique: true,
                filter: "[LegacyId] IS NOT NULL");

            // Composite index with TargetEntityType first, so it helps lookups by type alone or by
            // type and id together, but not by TargetEntityId alone.
            migrationBuilder.CreateIndex(
                name: "IX_CampaignBundleItems_TargetEntityType_TargetEntityId",
                table: "CampaignBundleItems",
                columns: new[] { "TargetEntityType", "TargetEntityId" });

            migrationBuilder.CreateIndex(
                name: "IX_CampaignConditions_CampaignId",
                table: "CampaignConditions",
                column: "CampaignId");

            migrationBuilder.CreateIndex(
                name: "IX_CampaignConditions_InternalId",
                table: "CampaignConditions",
                column: "InternalId",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_CampaignConditions_LegacyId",
                table: "CampaignConditions",
                column: "LegacyId",
                unique: true,
                filter: "[LegacyId] IS NOT NULL");

            // Covers finding a campaign's coupons in a given status in a single seek. Because
            // CampaignId leads, it also serves lookups by campaign alone.
            migrationBuilder.CreateIndex(
                name: "IX_CampaignCoupons_CampaignId_CouponStatu",
                table: "CampaignCoupons",
                columns: new[] { "CampaignId", "CouponStatu" });

            // Unique without a filter, which works because Code is non-nullable. Each coupon code
            // can appear only once across all campaigns, not just once per campaign.
            migrationBuilder.CreateIndex(
                name: "IX_CampaignCoupons_Code",
                table: "CampaignCoupons",
                column: "Code",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_CampaignCoupons_InternalId",
                table: "CampaignCoupons",
                column: "InternalId",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_CampaignCoupons_LegacyId",
                table: "CampaignCoupons",
                column: "LegacyId",
                unique: true,
                filter: "[LegacyId] IS NOT NULL");

            // Non-unique index, since many campaigns share the same status value.
            migrationBuilder.CreateIndex(
                name: "IX_Campaigns_CampaignStatu",
                table: "Campaigns",
                column: "CampaignStatu");

            migrationBuilder.CreateIndex(
                name: "IX_Campaigns_CampaignTypeCode",
                table: "Campaigns",
                column: "CampaignTypeCode");

            // Filtered because Campaigns.Code is nullable. Many campaigns can have no code, but
            // two campaigns with the same code are rejected.
            migrationBuilder.CreateIndex(
                name: "IX_Campaigns_Code",
                table: "Campaigns",
                column: "Code",
                unique: true,
                filter: "[Code] IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_Campaigns_InternalId",
                table: "Campaigns",
                column: "InternalId",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_Campaigns_LegacyId",
                table: "Campaigns",
                column: "LegacyId",
                unique: true,
                filter: "[LegacyId] IS NOT NULL");

            // Non-unique, so two campaigns can share a name.
            migrationBuilder.CreateIndex(
                name: "IX_Campaigns_Name",
                table: "Campaigns",
                column: "Name");

            // StartDate leads, so the index serves range filters on the start date. EndDate only
            // narrows rows that have equal start dates, and null EndDate values are stored in the
            // index too.
            migrationBuilder.CreateIndex(
                name: "IX_Campaigns_StartDate_EndDate",
                table: "Campaigns",
                columns: new[] { "StartDate", "EndDate" });

            migrationBuilder.CreateIndex(
                name: "IX_CampaignScopes_CampaignId",
                table: "CampaignScopes",
                column: "CampaignId");

            migrationBuilder.CreateIndex(
                name: "IX_CampaignScopes_InternalId",
                table: "CampaignScopes",
                column: "InternalId",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_CampaignScopes_LegacyId",
                table: "CampaignScopes",
                column: "LegacyId",
                unique: true,
                filter: "[LegacyId] IS NOT NULL");

            // The column order decides which lookups benefit: ScopeTypeCode alone, ScopeTypeCode
            // with TargetEntityType, or all three together.
            migrationBuilder.CreateIndex(
                name: "IX_CampaignScopes_ScopeTypeCode_TargetEntityType_TargetEntityId",
                table: "CampaignScopes",
                columns: new[] { "ScopeTypeCode", "TargetEntityType", "TargetEntityId" });

            // Supports the Restrict check above. When a campaign is deleted, SQL Server looks here
            // for remaining usage rows instead of scanning the table.
            migrationBuilder.CreateIndex(
                name: "IX_CampaignUsages_CampaignId",
                table: "CampaignUsages",
                column: "CampaignId");

            // Non-unique: the same coupon code can appear in many usage rows, one for each time it
            // was applied.
            migrationBuilder.CreateIndex(
                name: "IX_CampaignUsages_CouponCode",
                table: "CampaignUsages",
                column: "CouponCode");

            migrationBuilder.CreateIndex(
                name: "IX_CampaignUsages_InternalId",
                table: "CampaignUsages",
                column: "InternalId",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_CampaignUsages_LegacyId",
                table: "CampaignUsages",
                column: "LegacyId",
                unique: true,
                filter: "[LegacyId] IS NOT NULL");

            // Finds the usage rows written for one source. SourceTypeCode leads, so a search by
            // SourceId alone cannot use this index.
            migrationBuilder.CreateIndex(
                name: "IX_CampaignUsages_SourceTypeCode_SourceId",
                table: "CampaignUsages",
                columns: new[] { "SourceTypeCode", "SourceId" });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Child tables are dropped first, because Campaigns cannot be dropped while any
            // foreign key still refers to it. None of the six refers to another, so their order
            // among themselves does not matter.
            migrationBuilder.DropTable(
                name: "CampaignActions");

            migrationBuilder.DropTable(
                name: "CampaignBundleItems");

            migrationBuilder.DropTable(
                name: "CampaignConditions");

            migrationBuilder.DropTable(
                name: "CampaignCoupons");

            migrationBuilder.DropTable(
                name: "CampaignScopes");

            migrationBuilder.DropTable(
                name: "CampaignUsages");

            // Dropped last, once no foreign key points at it. Dropping a table also removes its
            // indexes, so Down needs no separate DropIndex calls.
            migrationBuilder.DropTable(
                name: "Campaigns");
        }
    }
}
