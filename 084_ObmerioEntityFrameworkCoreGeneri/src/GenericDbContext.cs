using Microsoft.EntityFrameworkCore;

namespace Obmerio.EntityFrameworkCore.Generic;

/// <summary>
/// Context with no entity sets of its own, used for raw SQL and connection checks against any provider.
/// </summary>
public class GenericDbContext : DbContext
{
    public GenericDbContext(DbContextOptions options) : base(options)
    {
    }
}
