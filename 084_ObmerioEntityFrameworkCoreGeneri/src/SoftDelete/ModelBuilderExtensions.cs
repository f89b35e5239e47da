using Microsoft.EntityFrameworkCore;

namespace Obmerio.EntityFrameworkCore.Generic.SoftDelete;

public static class ModelBuilderExtensions
{
    /// <summary>
    /// Registra un filtro global para todas las entidades que implementen <see cref="ISoftDeletable"/>.
    /// Mientras este filtro esté activo, las consultas LINQ excluirán automáticamente
    /// los registros marcados como eliminados — no se necesita ninguna cláusula <c>!m.IsDeleted</c>
    /// manual en la capa de persistencia.
    /// </summary>
    public static ModelBuilder ApplySoftDeleteFilter(this ModelBuilder modelBuilder)
    {
        // Must run after all entity types are in the model, or types added later get no filter.
        foreach (var entityType in modelBuilder.Model.GetEntityTypes())
        {
            if (typeof(ISoftDeletable).IsAssignableFrom(entityType.ClrType))
            {
                // HasQueryFilter needs a typed lambda, so the generic helper is closed over each
                // entity CLR type through reflection.
                var method = typeof(ModelBuilderExtensions)
                    .GetMethod(nameof(ApplyFilterInternal), System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)!
                    .MakeGenericMethod(entityType.ClrType);

                method.Invoke(null, [modelBuilder]);
            }
        }

        return modelBuilder;
    }

    private static void ApplyFilterInternal<TEntity>(ModelBuilder modelBuilder) where TEntity : class, ISoftDeletable
    {
        // Queries can still see deleted rows by calling IgnoreQueryFilters.
        modelBuilder.Entity<TEntity>().HasQueryFilter(e => !e.IsDeleted);
    }
}
