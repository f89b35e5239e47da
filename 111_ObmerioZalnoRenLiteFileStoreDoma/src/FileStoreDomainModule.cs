/*
 * Autofac module whose empty Load override adds no registrations to the container.
 */
using Autofac;

namespace Obmerio.ZalnoRen.Lite.FileStore.Domain;

public class FileStoreDomainModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
    }
}
