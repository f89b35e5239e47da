/*
 * Describes the SQLite schema for product brands, products, product groups and product properties
 * as one entity model, which EF Core's migrations tooling compares against the current model to
 * work out the next migration. BuildModel declares each entity's columns, keys and unique indexes
 * first. It then adds the single relationship, from properties to products, in later blocks once
 * both ends exist. Schema changes belong in the context's model configuration followed by a new
 * migration, because edits made only here would make the next diff wrong.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Obmerio.ZalnoRen.Lite.Product.EntityFrameworkCore.Sqlite;

#nullable disable

namespace Obmerio.ZalnoRen.Lite.Product.EntityFrameworkCore.Sqlite.Migrations
{
    [DbContext(typeof(SqliteProductsDbContext))]
    partial class SqliteProductsDbContextModelSnapshot : ModelSnapshot
    {
        /// <summary>
        /// Entities are named by string rather than by CLR type, so this model does not depend on
        /// the entity classes as they exist today.
        /// </summary>
        protected override void BuildModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // Records which EF Core release last wrote this model, so tooling can tell when it was
            // written.
            modelBuilder.HasAnnotation("ProductVersion", "10.0.7");

            modelBuilder.Entity("Obmerio.ZalnoRen.Lite.Product.Domain.Entities.ProductBrandEntity", b =>
                {
                    // SQLite has no Guid type, so keys are stored as TEXT. Value generation on add
                    // means EF Core creates the Guid on the client when a new entity's Id is still
                    // empty.
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    // SQLite does not enforce declared lengths, so the 255 limit is model metadata
                    // rather than a database check.
                    b.Property<string>("BrandName")
                        .HasMaxLength(255)
                        .HasColumnType("TEXT");

                    // Because this is generated on add, EF Core omits it from the insert while it
                    // holds the default 0 and reads the stored value back.
                    b.Property<int>("InternalId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<bool>("IsActive")
                        .HasColumnType("INTEGER");

                    // The char(40) type name is kept as written, but SQLite gives it TEXT affinity
                    // and does not pad or cap the value.
                    b.Property<string>("LegacyId")
                        .HasColumnType("char(40)");

                    b.HasKey("Id");

                    // BrandName is nullable, and SQLite treats NULLs as distinct in a unique
                    // index. Any number of brands may have no name, but two brands with the same
                    // non-null name are rejected on insert.
                    b.HasIndex("BrandName")
                        .IsUnique();

                    b.HasIndex("InternalId")
                        .IsUnique();

                    b.HasIndex("LegacyId")
                        .IsUnique();

                    b.ToTable("ProductBrands");
                });

            modelBuilder.Entity("Obmerio.ZalnoRen.Lite.Product.Domain.Entities.ProductEntity", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    b.Property<string>("AdditionalBarcodeNumbers")
                        .HasMaxLength(2048)
                        .HasColumnType("TEXT");

                    b.Property<string>("BackColor")
                        .HasMaxLength(30)
                        .HasColumnType("TEXT");

                    b.Property<string>("BarcodeNumber")
                        .HasMaxLength(50)
                        .HasColumnType("TEXT");

                    // The decimal is stored as TEXT. Precision 18,4 allows at most 14 digits
                    // before the point and 4 after, as in 12345.6789, but only EF Core knows this
                    // and the column does not enforce it.
                    b.Property<decimal?>("BuyPrice")
                        .HasPrecision(18, 4)
                        .HasColumnType("TEXT");

                    b.Property<string>("ForeColor")
                        .HasMaxLength(30)
                        .HasColumnType("TEXT");

                    b.Property<int>("InternalId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // Nullable bools are stored as INTEGER 0 or 1, with NULL kept distinct from
                    // false.
                    b.Property<bool?>("IsMadeInTurkey")
                        .HasColumnType("INTEGER");

                    b.Property<bool?>("IsRetailFavorite")
                        .HasColumnType("INTEGER");

                    b.Property<string>("LegacyId")
                        .HasColumnType("char(40)");

                    b.Property<int?>("Order")
                        .HasColumnType("INTEGER");

                    b.Property<decimal?>("Price1")
                        .HasPrecision(18, 4)
                        .HasColumnType("TEXT");

                    b.Property<decimal?>("Price2")
                        .HasPrecision(18, 4)
                        .HasColumnType("TEXT");

                    b.Property<decimal?>("Price3")
                        .HasPrecision(18, 4)
                        .HasColumnType("TEXT");

                    b.Property<decimal?>("Price4")
                        .HasPrecision(18, 4)
                        .HasColumnType("TEXT");

                    b.Property<decimal?>("Price5")
                        .HasPrecision(18, 4)
                        .HasColumnType("TEXT");

                    // DateTime values are stored as TEXT in SQLite.
                    b.Property<DateTime?>("PriceModificationDate")
                        .HasColumnType("TEXT");

                    // This column has no relationship, index or foreign key declared in this
                    // model, so the database does not check it against ProductBrands. The same
                    // holds for ProductGroupId.
                    b.Property<Guid?>("ProductBrandId")
                        .HasColumnType("TEXT");

                    b.Property<string>("ProductCode")
                        .HasMaxLength(30)
                        .HasColumnType("TEXT");

                    b.Property<Guid?>("ProductGroupId")
                        .HasColumnType("TEXT");

                    b.Property<string>("ProductName")
                        .HasMaxLength(255)
                        .HasColumnType("TEXT");

                    // This is the only column on Products marked required, so inserting a product
                    // whose ProductStatu is null fails with a NOT NULL violation.
                    b.Property<string>("ProductStatu")
                        .IsRequired()
                        .HasMaxLength(20)
                        .HasColumnType("TEXT");

                    b.Property<string>("Remark1")
                        .HasMaxLength(250)
                        .HasColumnType("TEXT");

                    b.Property<string>("Remark2")
                        .HasMaxLength(250)
                        .HasColumnType("TEXT");

                    b.Property<string>("ScalePriceLookUp")
                        .HasMaxLength(50)
                        .HasColumnType("TEXT");

                    b.Property<bool?>("SendToScale")
                        .HasColumnType("INTEGER");

                    b.Property<string>("ShortName")
                        .HasMaxLength(100)
                        .HasColumnType("TEXT");

                    b.Property<bool?>("ShowAtRetail")
                        .HasColumnType("INTEGER");

                    b.Property<string>("SpecialCode1")
                        .HasMaxLength(150)
                        .HasColumnType("TEXT");

                    b.Property<string>("SpecialCode2")
                        .HasMaxLength(150)
                        .HasColumnType("TEXT");

                    b.Property<string>("UnitType")
                        .HasMaxLength(10)
                        .HasColumnType("TEXT");

                    b.Property<int?>("Vat")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    // Products have unique indexes only on InternalId and LegacyId, so duplicate
                    // names, codes or barcodes are allowed.
                    b.HasIndex("InternalId")
                        .IsUnique();

                    b.HasIndex("LegacyId")
                        .IsUnique();

                    b.ToTable("Products");
                });

            modelBuilder.Entity("Obmerio.ZalnoRen.Lite.Product.Domain.Entities.ProductGroupEntity", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    b.Property<string>("GroupName")
                        .HasMaxLength(255)
                        .HasColumnType("TEXT");

                    b.Property<int>("InternalId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<bool>("IsActive")
                        .HasColumnType("INTEGER");

                    b.Property<string>("LegacyId")
                        .HasColumnType("char(40)");

                    b.HasKey("Id");

                    // GroupName follows the same rule as BrandName: duplicate non-null names are
                    // rejected, while NULL names may repeat.
                    b.HasIndex("GroupName")
                        .IsUnique();

                    b.HasIndex("InternalId")
                        .IsUnique();

                    b.HasIndex("LegacyId")
                        .IsUnique();

                    b.ToTable("ProductGroups");
                });

            modelBuilder.Entity("Obmerio.ZalnoRen.Lite.Product.Domain.Entities.ProductPropertyEntity", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    b.Property<int>("InternalId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<string>("LegacyId")
                        .HasColumnType("char(40)");

                    b.Property<string>("Name")
                        .HasMaxLength(200)
                        .HasColumnType("TEXT");

                    // Nullable, so a property row may exist without any product.
                    b.Property<Guid?>("ProductId")
                        .HasColumnType("TEXT");

                    b.Property<string>("Value")
                        .HasMaxLength(500)
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.HasIndex("InternalId")
                        .IsUnique();

                    b.HasIndex("LegacyId")
                        .IsUnique();

                    // This index is not unique, so one product can own many property rows.
                    b.HasIndex("ProductId");

                    b.ToTable("ProductProperties");
                });

            // The relationship is declared in a second pass after all four entities are defined,
            // so that the ProductEntity target already exists in the model.
            modelBuilder.Entity("Obmerio.ZalnoRen.Lite.Product.Domain.Entities.ProductPropertyEntity", b =>
                {
                    // Deleting a product also deletes every property row whose ProductId points to
                    // it. Rows with a null ProductId are not affected.
                    b.HasOne("Obmerio.ZalnoRen.Lite.Product.Domain.Entities.ProductEntity", "Product")
                        .WithMany("Properties")
                        .HasForeignKey("ProductId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.Navigation("Product");
                });

            // This exposes the Properties collection on the product side, pairing it with the
            // Product reference declared above.
            modelBuilder.Entity("Obmerio.ZalnoRen.Lite.Product.Domain.Entities.ProductEntity", b =>
                {
                    b.Navigation("Properties");
                });
#pragma warning restore 612, 618
        }
    }
}
