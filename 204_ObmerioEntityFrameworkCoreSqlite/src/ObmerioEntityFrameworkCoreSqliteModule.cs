using Autofac;

namespace Obmerio.EntityFrameworkCore.Sqlite;

public class ObmerioEntityFrameworkCoreSqliteModule : Module
{
    /// <summary>
    /// Registers nothing, so loading this module leaves the container unchanged.
    /// </summary>
    protected override void Load(ContainerBuilder builder)
    {
        // Reserved for optional, additional registrations
    }
}
