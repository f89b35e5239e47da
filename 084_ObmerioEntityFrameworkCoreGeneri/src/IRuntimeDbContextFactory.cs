/*
 * Contract for a source that returns a DbContext when asked.
 */
using Microsoft.EntityFrameworkCore;

namespace Obmerio.EntityFrameworkCore.Generic
{
    public interface IRuntimeDbContextFactory
    {
        DbContext CreateDbContext();
    }
}
