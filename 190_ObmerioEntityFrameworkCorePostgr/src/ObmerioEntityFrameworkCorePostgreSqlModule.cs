/*
 * Autofac module whose Load is empty, so it registers no services.
 */
using Autofac;

namespace Obmerio.EntityFrameworkCore.PostgreSql
{
    public class ObmerioEntityFrameworkCorePostgreSqlModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
        }
    }
}
