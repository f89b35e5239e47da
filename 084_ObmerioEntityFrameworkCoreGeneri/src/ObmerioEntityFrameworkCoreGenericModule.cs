using Autofac;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Obmerio.Core.Common;
using Obmerio.EntityFrameworkCore.Generic.Auditing;
using Obmerio.EntityFrameworkCore.Generic.SoftDelete;

namespace Obmerio.EntityFrameworkCore.Generic;

/// <summary>
/// Registra los interceptores globales de auditoría y soft-delete como singletons.
/// Los interceptores reciben un provider de <c>string?</c> que lee el nombre del
/// usuario actual cada vez que se invoca.
/// </summary>
public class ObmerioEntityFrameworkCoreGenericModule : Autofac.Module
{
    /// <summary>
    /// Override del proveedor de usuario. Si se deja <c>null</c>, el usuario se
    /// obtiene desde la implementación registrada de <see cref="ICurrentUser"/>.
    /// </summary>
    public Func<string?>? CurrentUserProvider { get; set; }

    protected override void Load(ContainerBuilder builder)
    {
        // Copied into a local so the registrations use the value set when the module loads.
        var customProvider = CurrentUserProvider;

        builder.Register(ctx =>
            {
                // Without an override, the provider is built once, when the singleton is first
                // resolved.
                var provider = customProvider ?? BuildDefaultProvider(ctx);
                return new AuditSaveChangesInterceptor(provider);
            })
            .AsSelf()
            .SingleInstance();

        builder.Register(ctx =>
            {
                var provider = customProvider ?? BuildDefaultProvider(ctx);
                return new SoftDeleteSaveChangesInterceptor(provider);
            })
            .AsSelf()
            .SingleInstance();
    }

    /// <summary>
    /// Resuelve <see cref="ICurrentUser"/> si está registrado; el proveedor devuelto
    /// lee su <c>UserName</c> en cada llamada y devuelve <c>null</c> si no hay usuario.
    /// </summary>
    private static Func<string?> BuildDefaultProvider(Autofac.IComponentContext ctx)
    {
        // Resolved once from the container; if ICurrentUser is not registered, the provider always
        // returns null.
        var currentUser = ctx.IsRegistered<ICurrentUser>()
            ? ctx.Resolve<ICurrentUser>()
            : null;

        // UserName is read on every call, so each save sees the current value.
        return () => currentUser?.UserName;
    }
}
