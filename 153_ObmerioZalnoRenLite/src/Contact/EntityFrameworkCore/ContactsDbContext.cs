using Microsoft.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Contact.Domain.Entities;

namespace Obmerio.ZalnoRen.Lite.Contact.EntityFrameworkCore;

/// <summary>
/// Holds the contact set; the schema rules live in ConfigureContact.
/// </summary>
public class ContactsDbContext(DbContextOptions options) : DbContext(options)
{
    public DbSet<ContactEntity> Contacts { get; set; } = null!;

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        base.OnModelCreating(modelBuilder);
        modelBuilder.ConfigureContact();
    }
}
