/*
 * Registers the contract services with Autofac: one shared FileGroupTypeManager, and a new
 * FileGroupsColumnInfoDescriptorService for each resolve.
 */
using Autofac;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Common;

namespace Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts;
public class FileStoreApplicationContractsModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        // A single registration marked SingleInstance, so the named IManagerLoader, the unnamed
        // IManagerLoader and the concrete type all resolve the same object.
        builder.Register(_ => new FileGroupTypeManager())
        .Named<IManagerLoader>(nameof(FileGroupTypeManager))
        .As<IManagerLoader>()
        .As<FileGroupTypeManager>().SingleInstance();

        builder.RegisterType<FileGroupsColumnInfoDescriptorService>()
        .As<IColumnInfoDescriptorService>().InstancePerDependency();
    }
}
