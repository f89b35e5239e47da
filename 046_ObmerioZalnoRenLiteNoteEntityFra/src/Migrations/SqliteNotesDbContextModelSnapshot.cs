/*
 * Records the current EF Core model of the notes context, which the tooling compares against the
 * entity classes when it scaffolds the next migration; its content matches the initial migration's
 * target model.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Obmerio.ZalnoRen.Lite.Note.EntityFrameworkCore.Sqlite;

#nullable disable

namespace Obmerio.ZalnoRen.Lite.Note.EntityFrameworkCore.Sqlite.Migrations
{
    [DbContext(typeof(SqliteNotesDbContext))]
    partial class SqliteNotesDbContextModelSnapshot : ModelSnapshot
    {
        protected override void BuildModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder.HasAnnotation("ProductVersion", "10.0.7");

            modelBuilder.Entity("Obmerio.ZalnoRen.Lite.Note.Domain.Entities.NoteEntity", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    // InternalId is marked ValueGeneratedOnAdd though it is not the key, so EF
                    // treats an unset value as one to be generated when the row is added.
                    b.Property<int>("InternalId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<string>("LegacyId")
                        .HasColumnType("char(40)");

                    b.Property<string>("Remark")
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.HasIndex("InternalId")
                        .IsUnique();

                    b.HasIndex("LegacyId")
                        .IsUnique();

                    // The null schema argument leaves the table without a schema, which matches
                    // SQLite, since it has none.
                    b.ToTable("Notes", (string)null);
                });
#pragma warning restore 612, 618
        }
    }
}
